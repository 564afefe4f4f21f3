/*
 * Sorts each received packet by its numeric id. Response packets are decoded into typed objects,
 * added to navData.newPacketQueue and handed to any navApp command-response trackers waiting for
 * that id. Streaming data packets go to per-type handler methods instead. navViewHandleRxPacket
 * counts the packet, takes navData.mNewPackets and then navApp.m_MutexReadCfg, works on a copy,
 * and frees both locks in a finally block so every way out of the switch releases them. A tracker
 * is served when its state is inProgress and, in most cases, its nextPacketExpectedType equals the
 * id; it then gets the packet in receivedPackets, an rxPacketStatus and a Set on arEvent.
 */
using Garveza.packetLib;

namespace GARVEZA.NavView
{
	public partial class Form_navView 
	{
		/// <summary>
		/// Entry point for one received packet. It returns nothing; its results show up only in
		/// navData.newPacketQueue, in the navApp trackers and in the per-type handlers. Both
		/// mutexes are held for the whole dispatch, so code that takes the same mutexes cannot see
		/// a tracker or queue half-updated for one packet.
		/// </summary>
		public void navViewHandleRxPacket(packet newPacket)
		{
			// Counted before any lock is taken or any decoding is tried. Every call adds to the
			// stats, including packets that fail to copy and ids that have no case below.
			packetStatsView.incrementStats(1, 0);

			// mNewPackets is acquired first and, on the normal path, released last. WaitOne blocks
			// until the mutex is free. Any code that holds both mutexes should take them in this
			// same order, or two threads can each wait on the other.
			navData.mNewPackets.WaitOne();

			// Declared outside the try so the switch further down can use the copy.
			packet p;

			try
			{
				// All later steps use p, the result of Copy(), and never newPacket; the decoded
				// packets and the raw fallbacks queued below are all built from p.
				p = newPacket.Copy();
			}
			catch
			{
				// A failed copy drops the packet with no trace beyond the stats count. Only
				// mNewPackets is held at this point, so only it is released. The return comes
				// before the try whose finally releases both mutexes, so m_MutexReadCfg, not yet
				// taken, is never released here.
				navData.mNewPackets.ReleaseMutex();
				return;
			}

			// Taken second and released first. The tracker checks below read state and
			// nextPacketExpectedType while this mutex is held.
			navApp.m_MutexReadCfg.WaitOne();

			// The finally block frees both mutexes even when an exception leaves the switch. Cases
			// that catch only InvalidBasePacketException pass any other exception type on to the
			// caller, and the plain handler calls have no catch at all.
			try
			{
			// Ids are matched as plain integers. An id with no case leaves the switch with nothing
			// queued and no tracker signalled. The cast (garvezaPacketEnum)p.id, used throughout,
			// is what each tracker's expected type is compared against.
			switch (p.id)
			{
				// Each response case decodes first. If the constructor throws, the bare catch
				// swallows the error and neither newPacketQueue nor any tracker receives anything.
				// In this case and the next four, the tracker hand-off runs before the packet is
				// added to newPacketQueue.
				case 19009: //Jump to Application - LEGACY o_0
					try
					{
						calralixPacket_Jump2AppResponse m = new calralixPacket_Jump2AppResponse(p);

						// A tracker accepts the packet only while a command is in progress and it
						// waits for exactly this id. A jump command expecting 19009 takes this
						// packet; one expecting any other id ignores it, and the packet still goes
						// to newPacketQueue.
						if ((navApp.jumpAppCmdResp.state == navViewApp.cmdRespState.inProgress) &&
							(navApp.jumpAppCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							// The packet is queued and rxPacketStatus is set before arEvent.Set(),
							// so a waiter released by the event finds both already in place.
							navApp.jumpAppCmdResp.receivedPackets.Enqueue(m);

							navApp.jumpAppCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.jumpAppCmdResp.arEvent.Set();//signal that a response should be processed
						}

						// Every decoded response also goes to newPacketQueue whether or not a
						// tracker wanted it, so readers of that queue see all responses.
						navData.newPacketQueue.Enqueue(m);
					}
					catch { }
					break;
				// Same flow as the application jump above, but served to jumpIapCmdResp.
				case 19017: //Jump to Iap Response
					try
					{
						calralixPacket_Jump2IapResponse m = new calralixPacket_Jump2IapResponse(p);

						if ((navApp.jumpIapCmdResp.state == navViewApp.cmdRespState.inProgress) &&
							(navApp.jumpIapCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.jumpIapCmdResp.receivedPackets.Enqueue(m);

							navApp.jumpIapCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.jumpIapCmdResp.arEvent.Set();//signal that a response should be processed
						}

						navData.newPacketQueue.Enqueue(m);
					}
					catch { }
					break;

				// Write-application responses go only to writeAppCmdResp. The bare catch drops any
				// packet that fails to decode.
				case 22337: //Write App 
					try
					{
						calralixPacket_WriteAppResponse m = new calralixPacket_WriteAppResponse(p);

						if ((navApp.writeAppCmdResp.state == navViewApp.cmdRespState.inProgress) &&
							(navApp.writeAppCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.writeAppCmdResp.receivedPackets.Enqueue(m);

							navApp.writeAppCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.writeAppCmdResp.arEvent.Set();//signal that a response should be processed
						}

						navData.newPacketQueue.Enqueue(m);
					}
					catch { }
					break;

				// Read-application responses go only to readAppCmdResp, following the same order
				// as the write case.
				case 21057: //Read App 
					try
					{
						calralixPacket_ReadAppResponse m = new calralixPacket_ReadAppResponse(p);

						if ((navApp.readAppCmdResp.state == navViewApp.cmdRespState.inProgress) &&
							(navApp.readAppCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.readAppCmdResp.receivedPackets.Enqueue(m);

							navApp.readAppCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.readAppCmdResp.arEvent.Set();//signal that a response should be processed
						}

						navData.newPacketQueue.Enqueue(m);
					}
					catch { }
					break;
				// A ping response can serve two trackers in one pass. pingCmdResp receives it in
				// the usual way, and a waiting autobaud sequence is signalled as well.
				case 20555: //Ping response
					try
					{
						garvezaPacket_pingResponse m = new garvezaPacket_pingResponse(p);

						if (navApp.pingCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.pingCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.pingCmdResp.receivedPackets.Enqueue(m);

							navApp.pingCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.pingCmdResp.arEvent.Set();//signal that a response should be processed
						}

						// For autobaud, status and event are set but receivedPackets gains nothing
						// from a ping. The waiter learns of the reply only through rxPacketStatus
						// and arEvent.
						if (navApp.autoBaudCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.autoBaudCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							//don't enqueue the packet, because someone else gets it

							navApp.autoBaudCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.autoBaudCmdResp.arEvent.Set();//signal that a response should be processed
						}

						navData.newPacketQueue.Enqueue(m);

					}
					catch { }
					break;
				// Echo responses use a typed catch. When decoding fails with
				// InvalidBasePacketException, the raw copy p is queued instead and the echo waiter
				// is still woken, so it does not keep waiting for a reply that did arrive.
				case 17224: //Echo response
					try
					{
						garvezaPacket_echoResponse m = new garvezaPacket_echoResponse(p);

						// Here newPacketQueue is filled before the tracker check, the reverse of
						// the first five cases. Both queues end up holding the same object m.
						navData.newPacketQueue.Enqueue(m);

						if (navApp.echoCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.echoCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.echoCmdResp.receivedPackets.Enqueue(m);

							navApp.echoCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.echoCmdResp.arEvent.Set();//signal that a response should be processed

						}
					}
					catch (InvalidBasePacketException)
					{
						// newPacketQueue can therefore hold a raw packet here rather than a
						// decoded echo response.
						navData.newPacketQueue.Enqueue(p);

						if (navApp.echoCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.echoCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.echoCmdResp.receivedPackets.Enqueue(p);

							// malformed lets the echo waiter tell a reply that arrived but could
							// not be decoded from a good one.
							navApp.echoCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
							navApp.echoCmdResp.arEvent.Set();//signal that a response should be processed

						}
					}
					break;
				// Calibration acknowledgements and all three calibration-parameter versions report
				// to the same tracker, calibCmdResp. Only InvalidBasePacketException is swallowed
				// here.
				case 22339: //Calibrate Ack
					try
					{
						garvezaPacket_calibrateAck m = new garvezaPacket_calibrateAck(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.calibCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.calibCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.calibCmdResp.receivedPackets.Enqueue(m);

							navApp.calibCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.calibCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// Version 2 compares against the literal 17219 in place of p.id. This case only
				// runs for id 17219, so the test matches the other cases.
				case 17219: //Calibrate Parameters version 2
					try
					{
 						garvezaPacket_calibrateParamsResponse m = new garvezaPacket_calibrateParamsResponse(p);

						navData.newPacketQueue.Enqueue(m);

						if ((navApp.calibCmdResp.state == navViewApp.cmdRespState.inProgress) &&
							(navApp.calibCmdResp.nextPacketExpectedType == (garvezaPacketEnum)17219)) 
						{
							navApp.calibCmdResp.receivedPackets.Enqueue(m);

							navApp.calibCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.calibCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				case 17220: //Calibrate Parameters version 3
					try
					{
						garvezaPacket_calibrateParams3Response m = new garvezaPacket_calibrateParams3Response(p);

						navData.newPacketQueue.Enqueue(m);

						// With the test pinned to 17219, a calibration command waiting for version
						// 2 parameters also accepts a version 3 reply. One waiting for 17220 never
						// receives it through this branch.
						if (navApp.calibCmdResp.state == navViewApp.cmdRespState.inProgress &&
							navApp.calibCmdResp.nextPacketExpectedType == (garvezaPacketEnum)17219) //use 17219 - pre rev B versions have bug on return code
						{
							navApp.calibCmdResp.receivedPackets.Enqueue(m);

							navApp.calibCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.calibCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// Version 1 skips the expected-type test. Any in-progress calibration command
				// takes this packet whatever id it waits for, even one expecting 22339 or 17219.
				case 17218: //Calibrate Parameters version 1
					try
					{
						garvezaPacket_calibrateParams1Response m = new garvezaPacket_calibrateParams1Response(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.calibCmdResp.state == navViewApp.cmdRespState.inProgress)
						{
							navApp.calibCmdResp.receivedPackets.Enqueue(m);

							navApp.calibCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.calibCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// Algorithm-reset and software-reset responses both feed resetCmdResp. Each is
				// matched only when resetCmdResp expects that exact id.
				case 16722: //Algorithm Reset Response
					try
					{
						garvezaPacket_algResetResponse m = new garvezaPacket_algResetResponse(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.resetCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.resetCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.resetCmdResp.receivedPackets.Enqueue(m);

							navApp.resetCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.resetCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch { }
					break;
				// A software-reset response can also complete a step of an EEPROM lock or unlock
				// sequence when that tracker expects 21330.
				case 21330: //Software Reset Response
					try
					{
						garvezaPacket_swResetResponse m = new garvezaPacket_swResetResponse(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.resetCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.resetCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.resetCmdResp.receivedPackets.Enqueue(m);

							navApp.resetCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.resetCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.eepromLockOrUnlockCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.eepromLockOrUnlockCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromLockOrUnlockCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromLockOrUnlockCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromLockOrUnlockCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch { }
					break;
				// Read Fields version 1 can serve three trackers in one pass: fields, factory read
				// and factory load. The checks are independent, so if two trackers expect 21062 at
				// once, both get the same object m and both events are set.
				case 21062: //Read Fields version 1
					try
					{
						garvezaPacket_readFieldsResponse m = new garvezaPacket_readFieldsResponse(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.fieldsCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.fieldsCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.fieldsCmdResp.receivedPackets.Enqueue(m);

							navApp.fieldsCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.fieldsCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.readFactoryCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.readFactoryCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.readFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.readFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.readFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.loadFactoryCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.loadFactoryCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.loadFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.loadFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.loadFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// Version 2 of the fields read is checked against five trackers: fields, autobaud,
				// EEPROM clear, EEPROM lock or unlock, and factory read. Unlike the ping case,
				// autoBaudCmdResp does get the packet queued here.
				case 18246: //Read Fields version 2
					try
					{
						garvezaPacket_getFieldsResponse m = new garvezaPacket_getFieldsResponse(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.fieldsCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.fieldsCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.fieldsCmdResp.receivedPackets.Enqueue(m);

							navApp.fieldsCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.fieldsCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.autoBaudCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.autoBaudCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.autoBaudCmdResp.receivedPackets.Enqueue(m);

							navApp.autoBaudCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.autoBaudCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.eepromClearCmdResp.state == navViewApp.cmdRespState.inProgress && 
							(navApp.eepromClearCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromClearCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromClearCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromClearCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.eepromLockOrUnlockCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.eepromLockOrUnlockCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromLockOrUnlockCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromLockOrUnlockCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromLockOrUnlockCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.readFactoryCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.readFactoryCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.readFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.readFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.readFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// Write Fields version 1 is checked against six trackers, including
				// calibration-data loading and auto-bias. Each branch touches only its own
				// tracker, so the order of the checks does not change the result.
				case 21318: //Write Fields version 1
					try
					{
						garvezaPacket_setFieldsResponse m = new garvezaPacket_setFieldsResponse(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.fieldsCmdResp.state == navViewApp.cmdRespState.inProgress && 
							(navApp.fieldsCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.fieldsCmdResp.receivedPackets.Enqueue(m);

							navApp.fieldsCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.fieldsCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.eepromClearCmdResp.state == navViewApp.cmdRespState.inProgress && 
							(navApp.eepromClearCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromClearCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromClearCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromClearCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.eepromLockOrUnlockCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.eepromLockOrUnlockCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromLockOrUnlockCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromLockOrUnlockCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromLockOrUnlockCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.readFactoryCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.readFactoryCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.readFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.readFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.readFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.loadCaliDataCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.loadCaliDataCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.loadCaliDataCmdResp.receivedPackets.Enqueue(m);

							navApp.loadCaliDataCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.loadCaliDataCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.autoBiasCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.autoBiasCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.autoBiasCmdResp.receivedPackets.Enqueue(m);

							navApp.autoBiasCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.autoBiasCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// Write Fields version 2 serves only the fields and factory-load trackers.
				case 22342: //Write Fields version 2
					try
					{
						garvezaPacket_writeFieldsResponse m = new garvezaPacket_writeFieldsResponse(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.fieldsCmdResp.state == navViewApp.cmdRespState.inProgress && 
							(navApp.fieldsCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.fieldsCmdResp.receivedPackets.Enqueue(m);

							navApp.fieldsCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.fieldsCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.loadFactoryCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.loadFactoryCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.loadFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.loadFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.loadFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// EEPROM reads feed eepromCmdResp as well as the lock or unlock, factory read and
				// factory load trackers.
				case 21061: //Read EEPROM version 1
					try
					{
						garvezaPacket_ReadEepromResponse m = new garvezaPacket_ReadEepromResponse(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.eepromCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.eepromCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.eepromLockOrUnlockCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.eepromLockOrUnlockCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromLockOrUnlockCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromLockOrUnlockCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromLockOrUnlockCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.readFactoryCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.readFactoryCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.readFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.readFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.readFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.loadFactoryCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.loadFactoryCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.loadFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.loadFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.loadFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}
					}
					catch (InvalidBasePacketException) { }
					break;
				// EEPROM writes feed five trackers. The EEPROM clear and calibration-data load
				// checks are what separate this list from the read case above.
				case 22341: //Write EEPROM version 1
					try
					{
						garvezaPacket_WriteEepromResponse m = new garvezaPacket_WriteEepromResponse(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.eepromCmdResp.state == navViewApp.cmdRespState.inProgress && 
							(navApp.eepromCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.eepromClearCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.eepromClearCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromClearCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromClearCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromClearCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.eepromLockOrUnlockCmdResp.state == navViewApp.cmdRespState.inProgress && 
							(navApp.eepromLockOrUnlockCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromLockOrUnlockCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromLockOrUnlockCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromLockOrUnlockCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.loadFactoryCmdResp.state == navViewApp.cmdRespState.inProgress && 
							(navApp.loadFactoryCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.loadFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.loadFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.loadFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.loadCaliDataCmdResp.state == navViewApp.cmdRespState.inProgress && 
							(navApp.loadCaliDataCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.loadCaliDataCmdResp.receivedPackets.Enqueue(m);

							navApp.loadCaliDataCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.loadCaliDataCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// Unlock responses feed only eepromLockOrUnlockCmdResp. The bare catch drops any
				// decoding failure.
				case 21829: //Unlock EEPROM response
					try
					{
						garvezaPacket_unlockEepromResponse m = new garvezaPacket_unlockEepromResponse(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.eepromLockOrUnlockCmdResp.state == navViewApp.cmdRespState.inProgress && 
							(navApp.eepromLockOrUnlockCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.eepromLockOrUnlockCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromLockOrUnlockCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.eepromLockOrUnlockCmdResp.arEvent.Set();//signal that a response should be processed
						}
					}
					catch { }
					break;
				// Id replies serve getPacketCmdResp plus the autobaud and factory trackers. A
				// waiting autobaud sequence is woken by this reply as well as by the ping, fields
				// and version replies.
				case 18756: //get Packet with id
					try
					{
						garvezaPacket_id m = new garvezaPacket_id(p);
						navData.newPacketQueue.Enqueue(m);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(m);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}


						if (navApp.autoBaudCmdResp.state == navViewApp.cmdRespState.inProgress &&	//wake up 
							(navApp.autoBaudCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.autoBaudCmdResp.receivedPackets.Enqueue(m);

							navApp.autoBaudCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.autoBaudCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.readFactoryCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.readFactoryCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.readFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.readFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.readFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.loadFactoryCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.loadFactoryCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.loadFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.loadFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.loadFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// Version data reaches the get-packet and autobaud trackers only; the factory
				// trackers are not checked for it.
				case 22098: //get Calralix version data 2
					try
					{
						garvezaPacket_versionData m = new garvezaPacket_versionData(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(m);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.autoBaudCmdResp.state == navViewApp.cmdRespState.inProgress &&	//wake up 
							(navApp.autoBaudCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.autoBaudCmdResp.receivedPackets.Enqueue(m);

							navApp.autoBaudCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.autoBaudCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// The combined version reply is handled the same way as the single version reply
				// above.
				case 22081: //get version data - all 
					try
					{
						garvezaPacket_versionAllData m = new garvezaPacket_versionAllData(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(m);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.autoBaudCmdResp.state == navViewApp.cmdRespState.inProgress &&	//wake up 
							(navApp.autoBaudCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.autoBaudCmdResp.receivedPackets.Enqueue(m);

							navApp.autoBaudCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.autoBaudCmdResp.arEvent.Set();//signal that a response should be processed
						}
					}
					catch (InvalidBasePacketException) { }
					break;

				// The three kernel statistics replies serve only getPacketCmdResp. When no
				// get-packet command waits for their id, they still reach newPacketQueue.
				case 19267: //Get kernel CPU Stats 
					try
					{
						garvezaPacket_kernelCpu m = new garvezaPacket_kernelCpu(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(m);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				case 19284: //Get kernel Task Stats 
					try
					{
						garvezaPacket_kernelTasks m = new garvezaPacket_kernelTasks(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(m);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				case 19283: //Get kernel Semaphore Stats 
					try
					{
						garvezaPacket_kernelSemaphores m = new garvezaPacket_kernelSemaphores(p);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(m);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException) { }
					break;
				// Angle, factory, scaled-sensor, nav, test and B packets go to their own handlers
				// with the copy p. Nothing is decoded or handed to a tracker here. The handlers
				// run with both mutexes held, and any exception they throw reaches the caller
				// after the finally block releases the mutexes.
				case 16688://angle 0
					navViewHandleAngle0Packet(p);
					break;
				case 16689://angle 1
					navViewHandleAngle1Packet(p);
					break;
				case 16690://angle 2
					navViewHandleAngle2Packet(p);
					break;
				case 16691://angle 3
					navViewHandleAngle3Packet(p);
					break;
				case 16692://angle 4
					navViewHandleAngle4Packet(p);
					break;
				case 16693:
					navViewHandleAngle5Packet(p);
					break;
				case 16694:
					navViewHandleAngle6Packet(p);
					break;
				case 16695:
					navViewHandleAngle7Packet(p);
					break;
				case 16725:
					navViewHandleAngleUPacket(p);
					break;
				// Factory packets follow the same pattern, one handler per id.
				case 17968:
					navViewHandleFactory0Packet(p);
					break;
				case 17969:
					navViewHandleFactory1Packet(p);
					break;
				case 17970:
					navViewHandleFactory2Packet(p);
					break;
				case 17971:
					navViewHandleFactory3Packet(p);
					break;
				case 17972:
					navViewHandleFactory4Packet(p);
					break;
				case 17973:
					navViewHandleFactory5Packet(p);
					break;
				case 17974:
					navViewHandleFactory6Packet(p);
					break;
				case 17975:
					navViewHandleFactory7Packet(p);
					break;
				case 17997:
					navViewHandleFactoryMPacket(p);
					break;
				// Scaled-sensor packets follow the same pattern, one handler per id.
				case 21296:
					navViewHandleScaledSensor0Packet(p);
					break;
				case 21297:
					navViewHandleScaledSensor1Packet(p);
					break;
				case 21298:
					navViewHandleScaledSensor2Packet(p);
					break;
				case 21299:
					navViewHandleScaledSensor3Packet(p);
					break;
				case 21325:
					navViewHandleScaledSensorMPacket(p);
					break;
				case 20016:
					navViewHandleNav0Packet(p);
					break;
				case 20017:
					navViewHandleNav1Packet(p);
					break;
				// starting to put in the new test packets.
				case 21552:	//"T0"
					navViewHandleTest0Packet(p);
					break;
				case 21553:	//"T1"
					navViewHandleTest1Packet(p);
					break;
				case 16945:	//"B1"
					navViewHandleB1Packet(p);
					break;
				case 16946:	//"B2"
					navViewHandleB2Packet(p);
					break;
				case 21809:	//"U1"
					try
					{
						// f.Length is passed along with f, so the count given to
						// garvezaPacket_user always matches the list, and adding or removing a
						// field changes both together. The entries reach the decoder in the order
						// listed.
						dataFieldEnum[] f = new dataFieldEnum[6] { dataFieldEnum.GARVEZA_FACTORY_BIAS_1, 
															dataFieldEnum.GARVEZA_FACTORY_BIAS_2, 
															dataFieldEnum.GARVEZA_FACTORY_BIAS_3, 
															dataFieldEnum.GARVEZA_AXIS_Y,dataFieldEnum.GARVEZA_AXIS_X, dataFieldEnum.GARVEZA_PAYLOAD_CRC };

						// The constructor receives p, the constant 0x1, the count and the field
						// list. A decoding failure raises InvalidBasePacketException, which is
						// handled below.
						garvezaPacket_user m = new garvezaPacket_user(p, 0x1, f.Length, f);

						navData.newPacketQueue.Enqueue(m);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(m);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException invalidPacket)
					{
						invalidPacket.ToString();
						// On a decoding failure the raw p is queued and a waiting get-packet
						// command is woken with malformed, in the same way as a bad echo reply.
						navData.newPacketQueue.Enqueue(p);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(p);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}
					}
					break;
				// U2 decodes the nav bias fields instead of the factory bias fields and passes 0x2
				// in place of 0x1. Here the tracker hand-off comes before newPacketQueue, the
				// reverse of U1.
				case 21810:	//"U2"
					try
					{
						dataFieldEnum[] f = new dataFieldEnum[6] { dataFieldEnum.GARVEZA_NAV_BIAS_1, 
															dataFieldEnum.GARVEZA_NAV_BIAS_2, 
															dataFieldEnum.GARVEZA_NAV_BIAS_3, 
															dataFieldEnum.GARVEZA_AXIS_Y,dataFieldEnum.GARVEZA_AXIS_X, dataFieldEnum.GARVEZA_PAYLOAD_CRC };

						garvezaPacket_user m = new garvezaPacket_user(p, 0x2, f.Length, f);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(m);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}

						navData.newPacketQueue.Enqueue(m);

					}
					catch (InvalidBasePacketException invalidPacket)
					{
						invalidPacket.ToString();
						navData.newPacketQueue.Enqueue(p);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(p);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}
					}
					break;
				// end test packets for the moment.
				case 5397: //error response
					try
					{
						garvezaPacket_errorResponse m = new garvezaPacket_errorResponse(p);

						navData.newPacketQueue.Enqueue(m);

						// If a calibration command and a factory read are both in progress, both
						// receive the same error object and both events are set.
						if (navApp.fieldsCmdResp.state == navViewApp.cmdRespState.inProgress)
						{
							navApp.fieldsCmdResp.receivedPackets.Enqueue(m);

							navApp.fieldsCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.error;
							navApp.fieldsCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress)
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(m);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.error;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.calibCmdResp.state == navViewApp.cmdRespState.inProgress)
						{
							navApp.calibCmdResp.receivedPackets.Enqueue(m);

							navApp.calibCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.error;
							navApp.calibCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.eepromLockOrUnlockCmdResp.state == navViewApp.cmdRespState.inProgress)
						{
							navApp.eepromLockOrUnlockCmdResp.receivedPackets.Enqueue(m);

							navApp.eepromLockOrUnlockCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.error;
							navApp.eepromLockOrUnlockCmdResp.arEvent.Set();//signal that a response should be processed
						}

						if (navApp.readFactoryCmdResp.state == navViewApp.cmdRespState.inProgress)
						{
							navApp.readFactoryCmdResp.receivedPackets.Enqueue(m);

							navApp.readFactoryCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.error;
							navApp.readFactoryCmdResp.arEvent.Set();//signal that a response should be processed
						}

					}
					catch (InvalidBasePacketException invalidPacket)
					{
						invalidPacket.ToString();

						// If the error packet itself cannot be decoded, the raw p is queued. Only
						// a get-packet command expecting 5397 is signalled, and it still gets
						// status error rather than malformed.
						navData.newPacketQueue.Enqueue(p);

						if (navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress &&
							(navApp.getPacketCmdResp.nextPacketExpectedType == (garvezaPacketEnum)p.id))
						{
							navApp.getPacketCmdResp.receivedPackets.Enqueue(p);

							navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.error;
							navApp.getPacketCmdResp.arEvent.Set();//signal that a response should be processed
						}
					}
					break;

			}
			}
			finally
			{
			//releases readCfgMutex
			navApp.m_MutexReadCfg.ReleaseMutex();

			//release newPackets
			navData.mNewPackets.ReleaseMutex();
			}


		}
	}
}
