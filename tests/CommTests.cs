/*
 * Drives navViewApp's command-response procedures over a 57600-baud serial link to a StandIn unit
 * and checks the replies they collect. xUnit builds a new instance for each test, so every test
 * gets its own unit, form and connection, and Dispose tears them down afterwards. A test fills the
 * userInput of a command-response object and calls its ...Proc method. It then reads success,
 * state, rxPacketStatus and the packets left in receivedPackets.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Garveza.packetLib;
using GARVEZA.NavView;
using Xunit;

namespace Tests
{
    // navViewApp and navViewComm2 as Form_navView joins them (rx handler, tx delegate), against the unit stand-in on a pty.
    public class CommTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so unit.AppPort already exists when
        /// the constructor connects to it.
        /// </summary>
        readonly StandIn unit = new StandIn();
        readonly Form_navView form = new Form_navView();
        readonly navViewApp app;

        public CommTests()
        {
            // The navViewApp comes from the form's navApp member rather than being built here, so
            // the tests use the instance the form set up.
            app = Priv.Get<navViewApp>(form, "navApp");
            app.navComm.navViewCommSerialConnect(unit.AppPort, 57600);
            // If the connection fails, the constructor throws and the test fails before its body
            // runs.
            Assert.True(app.navComm.connected);
        }

        public void Dispose()
        {
            // The connection is closed first, then the form and the unit are disposed, the reverse
            // of the order in which they were set up.
            app.navComm.navViewCommSerialDisconnect();
            form.Dispose();
            unit.Dispose();
        }

        [Fact]
        public void PingEchoAndGetPacketIdGetTheirReplies()
        {
            // The asserts read success and state right after the call, so they rely on the Proc
            // method having finished its exchange when it returns.
            app.pingCmdRespProc();
            Assert.True(app.pingCmdResp.success);
            Assert.Equal(navViewApp.cmdRespState.done, app.pingCmdResp.state);

            // The payload holds 0x55 0x55, the same pair that opens every frame. The echo
            // therefore shows that payload bytes equal to the sync pattern come back as data.
            byte[] bytes = { 1, 2, 0x55, 0x55, 250 };
            app.echoCmdResp.userInput.echoData = bytes;
            app.echoCmdRespProc();
            Assert.True(app.echoCmdResp.success);
            packet echo = (packet)app.echoCmdResp.receivedPackets.Dequeue();
            Assert.Equal(bytes.Length, echo.dataBytes);
            // Only the first dataBytes bytes of echo.data are compared, so any buffer space past
            // the payload is ignored.
            Assert.Equal(bytes, new ArraySegment<byte>(echo.data, 0, echo.dataBytes));

            app.getPacketCmdResp.userInput.getPacketType = garvezaPacketEnum.GARVEZA_PACKET_ID;
            app.getPacketCmdRespProc();
            Assert.True(app.getPacketCmdResp.success);
            garvezaPacket_id id = (garvezaPacket_id)app.getPacketCmdResp.receivedPackets.Dequeue();
            Assert.Equal(1234567u, id.serialNum);
            Assert.Equal("GZ425 5020-1234-01", id.versionString);
        }

        [Fact]
        public void SetFieldThenGetItBack()
        {
            navViewApp.fieldsUserInputData input = app.fieldsCmdResp.userInput;
            input.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS;
            input.numFieldsUsed = 1;
            input.fields[0].type = configFieldsEnum.packetRateDivider;
            input.fields[0].data = 10;
            app.fieldsCmdRespProc();
            Assert.True(app.fieldsCmdResp.success);
            // Reset is called between the set and the get, so the asserts below read the get's own
            // result and not what the set left.
            app.fieldsCmdResp.Reset();

            input.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS;
            // data is cleared, so a 10 in the reply can only have come from the unit and not from
            // the value left over from the set.
            input.fields[0].data = 0;
            app.fieldsCmdRespProc();
            Assert.True(app.fieldsCmdResp.success);
            garvezaPacket_getFieldsResponse got = (garvezaPacket_getFieldsResponse)app.fieldsCmdResp.receivedPackets.Dequeue();
            Assert.Equal(1, got.numFields);
            Assert.Equal(10, got.getFieldValue(0));
        }

        // The form consumes the result as its timer does; the unit's 5 Hz rate must reach the status bar.
        [Fact]
        public void AutoBaudFindsUnitAndFillsUnitInfo()
        {
            app.autoBaudCmdRespProc();
            Assert.True(app.autoBaudCmdResp.success);
            form.navViewHandleAutoBaudCmdResp();

            navViewApp.unitInfoClass info = app.unitInfo;
            Assert.True(info.connected);
            Assert.Equal(1234567u, info.serialNum);
            Assert.Equal("GZ425 5020-1234-01", info.versionString);
            Assert.False(info.oldEepromLocking);
            Assert.False(string.IsNullOrEmpty(info.swVersionString));
            Assert.Equal(57600, info.baudRate);
            Assert.Equal(garvezaPacketEnum.GARVEZA_PACKET_ANGLE1, info.contPacketType);
            // The period is in milliseconds: the unit's 5 Hz rate gives 1000 / 5 = 200.
            Assert.Equal(200u, info.packetRatePeriod);
            Assert.Equal(0x0005, info.prodConfig.getProductConfigWord());
            // Once the form has handled the result, the autobaud command is back to idle.
            Assert.Equal(navViewApp.cmdRespState.idle, app.autoBaudCmdResp.state);

            // The status bar is refreshed by a direct call instead of waiting for the form's
            // timer.
            Priv.Call(form, "navViewUpdateAfterUnitOrPacketChange");
            Assert.Equal("SN: 1234567", Priv.Get<StatusBarPanel>(form, "statusBarPanel_serialNum").Text);
            Assert.Equal("Packet Rate: 5Hz", Priv.Get<StatusBarPanel>(form, "statusBarPanel_packetRate").Text);
        }

        [Fact]
        public void GetPacketOfUnknownTypeEndsInError()
        {
            // The elapsed time shows that the failure came from the unit's error reply, not from
            // waiting out CMD_RESP_TIMOUT_MS.
            Stopwatch sw = Stopwatch.StartNew();
            // 0x5A5A is used as a packet type the unit does not know, so the exchange ends with an
            // error packet instead of the requested one.
            app.getPacketCmdResp.userInput.getPacketType = (garvezaPacketEnum)0x5A5A;
            app.getPacketCmdRespProc();
            Assert.True(sw.ElapsedMilliseconds < navViewApp.CMD_RESP_TIMOUT_MS);
            Assert.False(app.getPacketCmdResp.success);
            Assert.Equal(navViewApp.cmdRespRxPacketEnum.error, app.getPacketCmdResp.rxPacketStatus);
            Assert.IsType<garvezaPacket_errorResponse>(app.getPacketCmdResp.receivedPackets.Dequeue());
        }
    }
}
