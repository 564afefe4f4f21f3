/*
 * Decodes each raw packet into its typed packet class and sends the result to two consumers. One
 * is navData.newPacketQueue, which receives the packet whether decoding succeeds or throws
 * InvalidBasePacketException. The other is the get-packet command in navApp.getPacketCmdResp,
 * which receives it only while that command is in progress and waiting for this packet's id. On
 * success the typed object is queued and the command is marked good. On failure the raw packet is
 * queued instead and the command is marked malformed. In every handler the command's queue and
 * status are filled before arEvent is set. The factory1, factory7 and factoryM handlers also feed
 * autoBiasCmdResp, and DmuModel supplies the extra argument for the angle5 decoder.
 */
using System;
using System.Windows.Forms;
using NavGUI;
using Garveza.packetLib;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments;
using OpenTK.Graphics.OpenGL;
using OpenTK;

namespace GARVEZA.NavView
{
    public partial class Form_navView : Form
    {
        /// <summary>
        /// Returns the text before the first space in navApp.unitInfo.versionString. For example,
        /// "X9 2.1" gives "X9", a string with no space is returned whole, and a string that starts
        /// with a space gives an empty token. It is called each time an angle5 packet arrives, so
        /// it always reflects the version string at that moment rather than a cached value.
        /// </summary>
        private string DmuModel()
        {
            // Split breaks on every single space, so runs of spaces produce empty pieces; only the
            // first piece is ever read.
            string[] pieces = navApp.unitInfo.versionString.Split(' ');
            if (pieces.Length >= 1)
            { return pieces[0]; }
            else { return ""; }
        }

        /// <summary>
        /// Handles angle0 packets in display-first order: the packet goes to navData.newPacketQueue
        /// before the pending get-packet command is checked.
        /// </summary>
        private void navViewHandleAngle0Packet(Garveza.packetLib.packet copiedPacket)
        {
            // Only InvalidBasePacketException is caught. Any other exception from decoding or
            // queueing propagates to the caller, and nothing more is queued for this packet.
            try
            {
                // If this construction throws InvalidBasePacketException, control jumps to the
                // catch block before either queue has been touched, so the packet is never queued
                // twice.
                Garveza.packetLib.garvezaPacket_angle0 newAngle0Packet = new Garveza.packetLib.garvezaPacket_angle0(copiedPacket);
                // Queuing before the command check means the display side gets the packet whether
                // or not any command is pending.
                navData.newPacketQueue.Enqueue(newAngle0Packet);
                // Both tests must pass. A matching packet that arrives when no command is in
                // progress goes only to the display queue, and an in-progress command that waits
                // for another id is left alone. The enum is cast to int and compared with the raw
                // id, which lets the same test run in the catch block, where no typed object
                // exists.
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newAngle0Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The packet and its status are stored before arEvent is set, so anything that
                    // reacts to the event finds both already in place.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException)
            {
                // After a decode failure the base packet stands in for the typed object, so
                // readers of newPacketQueue can receive either the decoded class or the raw packet
                // type for the same id.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    // The waiting command gets the raw packet too, so its queue never stays empty
                    // when the expected id arrives, even if decoding fails.
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    // malformed tells the waiting command that the queued item is the undecoded
                    // base packet and not an angle0 object.
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Same display-first flow as the angle0 handler. The angle1 decoder takes a second string
        /// argument, which here is always empty.
        /// </summary>
        private void navViewHandleAngle1Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // revNum is never filled from the unit, so every angle1 decode receives an empty
                // string as its second argument.
                string revNum = "";
                Garveza.packetLib.garvezaPacket_angle1 newAngle1Packet = new Garveza.packetLib.garvezaPacket_angle1(copiedPacket, revNum);
                // The typed angle1 object is queued for display before the command check, as in
                // the angle0 handler.
                navData.newPacketQueue.Enqueue(newAngle1Packet);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newAngle1Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The event is set only after the good status is written, matching the order
                    // used by every other handler.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // The raw packet replaces the decoded one here, so the display stream still
                // contains an entry for every angle1 packet that failed only with
                // InvalidBasePacketException.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    // malformed marks that the item queued for the command is a base packet rather
                    // than an angle1 object.
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles angle2 packets in command-first order. On success the waiting get-packet command
        /// is fed and signalled before the packet reaches the display queue, and both receive the
        /// same typed object.
        /// </summary>
        private void navViewHandleAngle2Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // If construction throws InvalidBasePacketException, neither queue has been
                // touched yet, and the catch block handles both.
                Garveza.packetLib.garvezaPacket_angle2 newAngle2Packet = new Garveza.packetLib.garvezaPacket_angle2(copiedPacket);
                // This is the same id and state test as in the display-first handlers. It needs no
                // typed fields, only the raw id.
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newAngle2Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // Signalling here, before the display enqueue below, means the command side
                    // can be woken while the packet is not yet on newPacketQueue.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
                // The display enqueue comes after the command block, which is the reverse of the
                // angle0 and angle1 handlers.
                navData.newPacketQueue.Enqueue(newAngle2Packet);
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // On failure the order switches back to display queue first, then command, the
                // same as in every other catch block.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    // The malformed status lets the waiting command tell this raw packet apart
                    // from a decoded angle2 object.
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles angle3 packets with the same command-first success path as the angle2 handler,
        /// and a display-first failure path.
        /// </summary>
        private void navViewHandleAngle3Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // The short class name after new resolves through the Garveza.packetLib using
                // directive to the same type as the fully qualified declaration.
                Garveza.packetLib.garvezaPacket_angle3 newAngle3Packet = new garvezaPacket_angle3(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newAngle3Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The command is signalled only when it is in progress and expects this id.
                    // Other angle3 packets only reach the display queue below.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
                // On success the display queue always gets the decoded object, whether or not the
                // command branch ran.
                navData.newPacketQueue.Enqueue(newAngle3Packet);
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // The undecoded packet still reaches the display queue, so a consumer counting
                // angle3 arrivals sees this one as well.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles angle4 packets in command-first order. Its decoder takes a second string
        /// argument, as angle1 and angle5 do, and here it is passed an empty string.
        /// </summary>
        private void navViewHandleAngle4Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // The empty string is passed on every call. Unlike the angle5 handler, this decode
                // does not depend on the unit's version string.
                Garveza.packetLib.garvezaPacket_angle4 newAngle4Packet = new garvezaPacket_angle4(copiedPacket, "");
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newAngle4Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The same rule applies as elsewhere: status and queue entry first, then the
                    // event.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
                // The decoded angle4 object reaches the display queue only after the command has
                // been served.
                navData.newPacketQueue.Enqueue(newAngle4Packet);
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // After a decode failure the raw packet goes to both destinations, so both see an
                // entry for this id.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles angle5 packets. This is the only handler whose decoding depends on unit state:
        /// the version string is read through DmuModel on every call.
        /// </summary>
        private void navViewHandleAngle5Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // DmuModel runs before the constructor. For example, a version string of "X9 2.1"
                // passes "X9", while one that begins with a space passes an empty string. If the
                // constructor then throws InvalidBasePacketException, the usual raw-packet path
                // follows.
                Garveza.packetLib.garvezaPacket_angle5 newAngle5Packet = new garvezaPacket_angle5(copiedPacket, DmuModel());
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newAngle5Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The waiting command is released only after the decoded angle5 object and the
                    // good status are in place.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
                // As in the other angle handlers from angle2 on, the display queue is filled after
                // the command side.
                navData.newPacketQueue.Enqueue(newAngle5Packet);
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    // A malformed status here can come from the packet bytes or from the model
                    // argument, because both reach the decoder.
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles angle6 packets with the command-first success path shared by the angle2 through
        /// angleU handlers.
        /// </summary>
        private void navViewHandleAngle6Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // A failed decode leaves both queues untouched until the catch block runs.
                Garveza.packetLib.garvezaPacket_angle6 newAngle6Packet = new garvezaPacket_angle6(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newAngle6Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // Setting the event is the last step of the command branch, after the packet
                    // and the good status are stored.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
                // On success the same angle6 object goes to the display queue after the command
                // has been served.
                navData.newPacketQueue.Enqueue(newAngle6Packet);
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // The catch path fills the display queue before the command, which is the reverse
                // of the success path.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles angle7 packets in command-first order. The structure matches the angle6 handler.
        /// </summary>
        private void navViewHandleAngle7Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // The decoder takes only the raw packet, with no extra string argument.
                Garveza.packetLib.garvezaPacket_angle7 newAngle7Packet = new garvezaPacket_angle7(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newAngle7Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The waiting command sees a good status together with the typed angle7 object
                    // already queued.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
                // Whether or not a command was waiting, the decoded packet is always queued for
                // display here.
                navData.newPacketQueue.Enqueue(newAngle7Packet);
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    // The status tells the waiting command that the queued item is an undecoded
                    // base packet.
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles angleU packets in command-first order. The id test is the same as for the
        /// numbered angle types, so a command waiting for angleU is served only while it is in
        /// progress.
        /// </summary>
        private void navViewHandleAngleUPacket(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // If the decoder rejects the packet with InvalidBasePacketException, the catch
                // block queues the raw packet in both places instead.
                Garveza.packetLib.garvezaPacket_angleU newAngleUPacket = new garvezaPacket_angleU(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newAngleUPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The event is raised last, once the typed angleU object and its good status
                    // are stored.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
                // The display queue receives the decoded angleU object after any command handling.
                navData.newPacketQueue.Enqueue(newAngleUPacket);
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // On failure the raw packet is still queued for display, so the display side gets
                // an entry for it.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles factory raw 0 packets. This handler and the other factory and scaled sensor
        /// handlers use the display-first order of the angle0 handler.
        /// </summary>
        private void navViewHandleFactory0Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // Construction is the only step before the display enqueue, so a rejected packet
                // leaves nothing queued from the try block.
                Garveza.packetLib.garvezaPacket_factoryRaw0 newFactory0Packet = new garvezaPacket_factoryRaw0(copiedPacket);
                navData.newPacketQueue.Enqueue(newFactory0Packet);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newFactory0Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The waiting command is woken only after its packet and its good status are
                    // stored.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // A decode failure queues the base packet for display, so the display side sees
                // both decoded and raw factory raw 0 entries.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles factory raw 1 packets. Besides the get-packet command, it also serves
        /// autoBiasCmdResp, so one packet can satisfy both commands when both are in progress and
        /// waiting for this id.
        /// </summary>
        private void navViewHandleFactory1Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // If construction fails, neither command is touched in the try block, and only the
                // catch block below reacts.
                Garveza.packetLib.garvezaPacket_factoryRaw1 newFactory1Packet = new garvezaPacket_factoryRaw1(copiedPacket);
                navData.newPacketQueue.Enqueue(newFactory1Packet);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newFactory1Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
                // The auto-bias test is independent of the get-packet test above, so it runs even
                // when the get-packet branch has already taken this packet.
                if ((navApp.autoBiasCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                             ((int)navApp.autoBiasCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.autoBiasCmdResp.receivedPackets.Enqueue(newFactory1Packet);
                    // Only the queue and the status are updated for autoBiasCmdResp; no event is
                    // set for it here, unlike the get-packet branch.
                    navApp.autoBiasCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // On decode failure only the get-packet command is told. autoBiasCmdResp receives
                // nothing from this call and keeps whatever status it had.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles factory raw 2 packets with the single-command, display-first flow. There is no
        /// auto-bias branch.
        /// </summary>
        private void navViewHandleFactory2Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // A rejected packet sends control straight to the catch block, before the display
                // enqueue.
                Garveza.packetLib.garvezaPacket_factoryRaw2 newFactory2Packet = new garvezaPacket_factoryRaw2(copiedPacket);
                navData.newPacketQueue.Enqueue(newFactory2Packet);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newFactory2Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The event comes after the status, so a command woken by it reads good
                    // together with the queued object.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // The raw packet is queued for display in place of the factory raw 2 object.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles factory raw 3 packets. The flow is identical to the factory raw 2 handler, with
        /// a different decoder.
        /// </summary>
        private void navViewHandleFactory3Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                Garveza.packetLib.garvezaPacket_factoryRaw3 newFactory3Packet = new garvezaPacket_factoryRaw3(copiedPacket);
                // The display queue gets the decoded object first, whether or not any command is
                // pending.
                navData.newPacketQueue.Enqueue(newFactory3Packet);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newFactory3Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The waiting command is signalled only when it expects this packet's id.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    // The status becomes malformed, and the item queued for the command is the
                    // base packet, not a factory raw 3 object.
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles factory raw 4 packets with the same display-first, single-command flow.
        /// </summary>
        private void navViewHandleFactory4Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // The decoder takes only the raw packet. If it throws InvalidBasePacketException,
                // the catch block handles both destinations.
                Garveza.packetLib.garvezaPacket_factoryRaw4 newFactory4Packet = new garvezaPacket_factoryRaw4(copiedPacket);
                navData.newPacketQueue.Enqueue(newFactory4Packet);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newFactory4Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // Status and queue entry are in place before the event, as in every handler.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // On failure the display queue still receives an entry for this packet.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles factory raw 5 packets with the same display-first, single-command flow.
        /// </summary>
        private void navViewHandleFactory5Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                Garveza.packetLib.garvezaPacket_factoryRaw5 newFactory5Packet = new garvezaPacket_factoryRaw5(copiedPacket);
                // The decoded factory raw 5 object reaches the display queue before any command is
                // checked.
                navData.newPacketQueue.Enqueue(newFactory5Packet);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newFactory5Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The event is set only after the good status, so the waiting command never
                    // sees the event before the status is stored.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // A rejected factory raw 5 packet is queued raw for display.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles factory raw 6 packets with the same flow as factory raw 2 through 5.
        /// </summary>
        private void navViewHandleFactory6Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // If construction throws InvalidBasePacketException, nothing from the try block
                // reaches either queue.
                Garveza.packetLib.garvezaPacket_factoryRaw6 newFactory6Packet = new garvezaPacket_factoryRaw6(copiedPacket);
                navData.newPacketQueue.Enqueue(newFactory6Packet);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newFactory6Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // Signalling happens last, once the decoded object and the good status are
                    // stored.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // The base packet stands in for the factory raw 6 object on the display queue.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles factory raw 7 packets. Like the factory raw 1 handler, it can feed both the
        /// get-packet command and autoBiasCmdResp from one packet.
        /// </summary>
        private void navViewHandleFactory7Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // Construction must succeed before any command sees the packet. A rejected packet
                // reaches only the get-packet command, through the catch block.
                Garveza.packetLib.garvezaPacket_factoryRaw7 newFactory7Packet = new garvezaPacket_factoryRaw7(copiedPacket);
                navData.newPacketQueue.Enqueue(newFactory7Packet);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newFactory7Packet);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
                // This test is separate from the get-packet test, so both commands can receive the
                // same decoded object from one call.
                if ((navApp.autoBiasCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                             ((int)navApp.autoBiasCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.autoBiasCmdResp.receivedPackets.Enqueue(newFactory7Packet);
                    // No event is set for the auto-bias command here; only its queue and status
                    // change.
                    navApp.autoBiasCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();

                // After a decode failure autoBiasCmdResp is not touched, so it receives no
                // malformed entry from this call.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles factory raw M packets. Like the factory raw 1 and 7 handlers, a successful
        /// decode can serve both the get-packet command and autoBiasCmdResp.
        /// </summary>
        private void navViewHandleFactoryMPacket(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // A decode failure skips both command branches in the try block.
                Garveza.packetLib.garvezaPacket_factoryRawM newFactoryMPacket = new garvezaPacket_factoryRawM(copiedPacket);
                navData.newPacketQueue.Enqueue(newFactoryMPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newFactoryMPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
                // The auto-bias branch runs after the get-packet branch whatever that branch did,
                // so a packet both commands are waiting for is queued to each.
                if ((navApp.autoBiasCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                             ((int)navApp.autoBiasCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.autoBiasCmdResp.receivedPackets.Enqueue(newFactoryMPacket);
                    // The status is set to good with no event set for the auto-bias command.
                    navApp.autoBiasCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // On decode failure only the display queue and the get-packet command receive the
                // raw packet.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// Handles scaled sensor 0 packets with the display-first, single-command flow.
        /// </summary>
        private void navViewHandleScaledSensor0Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // The decoder takes only the raw packet. If it throws InvalidBasePacketException,
                // the catch block queues the raw packet instead.
                Garveza.packetLib.garvezaPacket_scaledSensor0 newScaledSensorPacket = new garvezaPacket_scaledSensor0(copiedPacket);
                navData.newPacketQueue.Enqueue(newScaledSensorPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newScaledSensorPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The event is set after the good status and the queued object.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // The raw packet goes to the display queue so this scaled sensor 0 packet still
                // has an entry.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// This handler is public, unlike the handlers above, so code outside this form can call it
        /// directly. Its behaviour matches the scaled sensor 0 handler.
        /// </summary>
        public void navViewHandleScaledSensor1Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // Any caller must pass a packet that this decoder accepts, or the call ends in the
                // malformed path.
                Garveza.packetLib.garvezaPacket_scaledSensor1 newScaledSensorPacket = new garvezaPacket_scaledSensor1(copiedPacket);
                navData.newPacketQueue.Enqueue(newScaledSensorPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newScaledSensorPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // The waiting command is released only when it is in progress and expects this
                    // id.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // On failure the display queue still receives the raw scaled sensor 1 packet.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }

        /// <summary>
        /// This handler is also public and follows the same display-first flow as the other scaled
        /// sensor handlers.
        /// </summary>
        public void navViewHandleScaledSensor2Packet(Garveza.packetLib.packet copiedPacket)
        {
            try
            {
                // If construction is rejected, control goes to the catch block before anything is
                // queued.
                Garveza.packetLib.garvezaPacket_scaledSensor2 newScaledSensorPacket = new garvezaPacket_scaledSensor2(copiedPacket);
                navData.newPacketQueue.Enqueue(newScaledSensorPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(newScaledSensorPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.good;
                    // Signalling follows the good status, as in every handler.
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
            catch (InvalidBasePacketException err)
            {
                err.ToString();
                // After a decode failure the raw packet is queued for display and, when a command
                // is waiting for this id, for that command as well.
                navData.newPacketQueue.Enqueue(copiedPacket);
                if ((navApp.getPacketCmdResp.state == navViewApp.cmdRespState.inProgress) &&
                     ((int)navApp.getPacketCmdResp.nextPacketExpectedType == copiedPacket.id))
                {
                    navApp.getPacketCmdResp.receivedPackets.Enqueue(copiedPacket);
                    navApp.getPacketCmdResp.rxPacketStatus = navViewApp.cmdRespRxPacketEnum.malformed;
                    navApp.getPacketCmdResp.arEvent.Set();
                }
            }
        }
    }
}
