/*
 * Routes each batch of packets, live or played back, to the graphs, the log file, the message
 * view, the MagAlign window and the open horizon, compass and raw-data child windows.
 * navViewProcessNewPackets drains the shared receive and transmit queues under their mutexes and
 * sorts the received packets into a packetQueueCollection. It then checks for a scaled sensor 2
 * multi-type change and applies pending unit or packet changes before fanning out.
 * navViewHandlePlaybackPackets does the same fan-out for a played-back section without the change
 * handling. The change flags on navApp.unitInfo are shared state that
 * navViewUpdateAfterUnitOrPacketChange acts on and then clears.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Garveza.packetLib;

namespace GARVEZA.NavView
{
    /**
       <summary>NavigatorView's main application form.</summary>
       <remarks>
        This class is the application's top-level form.
        It manages which child forms are shown with instances of the window objects.
        </remarks>
    */
    public partial class Form_navView : System.Windows.Forms.Form
    {
        /**
            <summary>Lots marshalling happening here.</summary>
            <remarks>
            Packets of the current continuous packet type are marshalled here to the matching graph view and to the log.
            </remarks>
         */
        public void
        navViewUpdatePacketGraphsAndLog(
            TimeSpan timeConnected,
            garvezaPacketEnum contPacketType,
            navViewData.packetQueueCollection packetQueues)

        {
            // One out target is reused by every graph check and log check, so the log write always
            // gets the X value from its own interval check, not the one the graph check produced a
            // moment earlier.
            double graphX;

            // Only the queue of the current continuous packet type is graphed and logged; queues
            // of other types that arrived in the same batch are ignored here, and a type with no
            // case below does nothing at all.
            switch (contPacketType)
            {

                // Each graphed case has two independent steps: ask the graph whether the queue
                // holds a new interval at timeConnected and, if so, draw it at the returned X;
                // then ask the log dialog the same question and write the queue to file. Because
                // each side decides for itself, a batch can be drawn but not logged, or logged but
                // not drawn.
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE0:
                    if (angle0Graph.getNewPacketIntervalGraph(
                                     packetQueues.a0_queue,
                                     timeConnected, out graphX))
                    {
                        // Draws the angle 0 queue at the X the graph's own interval check
                        // produced.
                        angle0Graph.updateAngle0Graph(packetQueues.a0_queue, graphX);
                    }

                    // The log check runs whether or not the graph was drawn, and it overwrites
                    // graphX with its own value.
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.a0_queue,
                                    timeConnected, out graphX))
                    {
                        // The whole angle 0 queue is handed to the file writer together with the
                        // log's X value.
                        logToFile(packetQueues.a0_queue, graphX);
                    }
                    break;

                // Same graph-then-log pattern for angle 1, each angle type having its own graph
                // object and update method.
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE1:
                    if (angle1Graph.getNewPacketIntervalGraph(
                                     packetQueues.a1_queue,
                                     timeConnected, out graphX))
                    {
                        // Draws the angle 1 queue with the X from the angle 1 graph's interval
                        // check.
                        angle1Graph.updateAngle1Graph(packetQueues.a1_queue, graphX);
                    }

                    // The log decides separately whether this angle 1 batch starts a new interval.
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.a1_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.a1_queue, graphX);
                    }
                    break;

                // Angle 2 follows the same two-step pattern with its own queue and graph.
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE2:
                    if (angle2Graph.getNewPacketIntervalGraph(
                                    packetQueues.a2_queue,
                                    timeConnected, out graphX))
                    {
                        angle2Graph.updateAngle2Graph(packetQueues.a2_queue, graphX);
                    }

                    // Logging for angle 2 is independent of whether the graph was updated.
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.a2_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.a2_queue, graphX);
                    }
                    break;

                // Angle 3: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_ANGLE3:
                    if (angle3Graph.getNewPacketIntervalGraph(
                                     packetQueues.a3_queue,
                                     timeConnected, out graphX))
                    {
                        angle3Graph.updateAngle3Graph(packetQueues.a3_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.a3_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.a3_queue, graphX);
                    }
                    break;

                // Angle 4: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_ANGLE4:
                    if (angle4Graph.getNewPacketIntervalGraph(
                                    packetQueues.a4_queue,
                                    timeConnected, out graphX))
                    {
                        angle4Graph.updateAngle4Graph(packetQueues.a4_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.a4_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.a4_queue, graphX);
                    }
                    break;

                // Angle 5: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_ANGLE5:
                    if (angle5Graph.getNewPacketIntervalGraph(
                                    packetQueues.a5_queue,
                                    timeConnected, out graphX))
                    {
                        angle5Graph.updateAngle5Graph(packetQueues.a5_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.a5_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.a5_queue, graphX);
                    }
                    break;

                // Angle 6: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_ANGLE6:
                    if (angle6Graph.getNewPacketIntervalGraph(
                                    packetQueues.a6_queue,
                                    timeConnected, out graphX))
                    {
                        angle6Graph.updateAngle6Graph(packetQueues.a6_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.a6_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.a6_queue, graphX);
                    }
                    break;

                // Angle 7: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_ANGLE7:
                    if (angle7Graph.getNewPacketIntervalGraph(
                                    packetQueues.a7_queue,
                                    timeConnected, out graphX))
                    {
                        angle7Graph.updateAngle7Graph(packetQueues.a7_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.a7_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.a7_queue, graphX);
                    }
                    break;

                // The U angle type is handled like the numbered angle types, with its own queue
                // and graph.
                case
                garvezaPacketEnum.GARVEZA_PACKET_ANGLEU:
                    if (angleUGraph.getNewPacketIntervalGraph(
                                    packetQueues.aU_queue,
                                    timeConnected, out graphX))
                    {
                        angleUGraph.updateAngleUGraph(packetQueues.aU_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.aU_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.aU_queue, graphX);
                    }
                    break;


                // The two nav packet types use the same pattern with their own graphs.
                case
                garvezaPacketEnum.GARVEZA_PACKET_NAV0:
                    if (nav0Graph.getNewPacketIntervalGraph(
                                    packetQueues.nav0_queue,                                    
                                    timeConnected, out graphX))
                    {
                        nav0Graph.updateNav0Graph(packetQueues.nav0_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.nav0_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.nav0_queue, graphX);
                    }
                    break;

                // Nav 1: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_NAV1:
                    if (nav1Graph.getNewPacketIntervalGraph(
                                    packetQueues.nav1_queue,
                                    timeConnected, out graphX))
                    {
                        nav1Graph.updateNav1Graph(packetQueues.nav1_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.nav1_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.nav1_queue, graphX);
                    }
                    break;

                // The scaled sensor types each have a graph; only scaled sensor 2 needs extra
                // information for drawing.
                case
                garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0:
                    if (ss0Graph.getNewPacketIntervalGraph(
                                    packetQueues.ss0_queue,
                                    timeConnected, out graphX))
                    {
                        ss0Graph.updateScaled0Graph(packetQueues.ss0_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.ss0_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.ss0_queue, graphX);
                    }
                    break;

                // Scaled sensor 1: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1:
                    if (ss1Graph.getNewPacketIntervalGraph(
                                    packetQueues.ss1_queue,
                                    timeConnected, out graphX))
                    {
                        ss1Graph.updateScaled1Graph(packetQueues.ss1_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.ss1_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.ss1_queue, graphX);
                    }
                    break;

                // Scaled sensor 2 is the only graphed type whose update also takes the multi-type
                // index. In the live path navViewMultiPacketTypeChanged has already refreshed that
                // index from this batch before this switch runs; in playback the index is whatever
                // the live state last held.
                case
                garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2:
                    if (ss2Graph.getNewPacketIntervalGraph(
                                    packetQueues.ss2_queue,
                                    timeConnected, out graphX))
                    {
                        // The stored integer index is cast to the scaled sensor 2 packet's
                        // MultiTypeDef enum so the graph can pick the layout for that multi-type.
                        ss2Graph.updateScaled2Graph(packetQueues.ss2_queue, graphX,
                            (garvezaPacket_scaledSensor2.MultiTypeDef)
                            navApp.unitInfo.multiPacketTypeIdx);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.ss2_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.ss2_queue, graphX);
                    }
                    break;

                // Scaled sensor 3: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3:
                    if (ss3Graph.getNewPacketIntervalGraph(
                                    packetQueues.ss3_queue,
                                    timeConnected, out graphX))
                    {
                        ss3Graph.updateScaled3Graph(packetQueues.ss3_queue,
                            graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.ss3_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.ss3_queue, graphX);
                    }
                    break;

                // The M scaled sensor type has its own queue and graph, handled the same way.
                case
                garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM:
                    if (ssmGraph.getNewPacketIntervalGraph(
                                    packetQueues.ssm_queue,
                                    timeConnected, out graphX))
                    {
                        ssmGraph.updateScaledMGraph(packetQueues.ssm_queue, graphX);
                    }

                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.ssm_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.ssm_queue, graphX);
                    }
                    break;

                // The factory raw types f0 to f7 and m each have their own graph and follow the
                // same graph-then-log pattern.
                case
                garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0:
                    if (f0Graph.getNewPacketIntervalGraph(
                                    packetQueues.f0_queue,
                                    timeConnected, out graphX))
                    {
                        f0Graph.updateFactory0Graph(packetQueues.f0_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.f0_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.f0_queue, graphX);
                    }
                    break;

                // Factory raw 1: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1:
                    if (f1Graph.getNewPacketIntervalGraph(
                                    packetQueues.f1_queue,
                                    timeConnected, out graphX))
                    {
                        f1Graph.updateFactory1Graph(packetQueues.f1_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.f1_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.f1_queue, graphX);
                    }
                    break;

                // Factory raw 2: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2:
                    if (f2Graph.getNewPacketIntervalGraph(
                                    packetQueues.f2_queue,
                                    timeConnected, out graphX))
                    {
                        f2Graph.updateFactory2Graph(packetQueues.f2_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.f2_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.f2_queue, graphX);
                    }
                    break;

                // Factory raw 3: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3:
                    if (f3Graph.getNewPacketIntervalGraph(
                                    packetQueues.f3_queue,
                                    timeConnected, out graphX))
                    {
                        f3Graph.updateFactory3Graph(packetQueues.f3_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.f3_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.f3_queue, graphX);
                    }
                    break;

                // Factory raw 4: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4:
                    if (f4Graph.getNewPacketIntervalGraph(
                                    packetQueues.f4_queue,
                                    timeConnected, out graphX))
                    {
                        f4Graph.updateFactory4Graph(packetQueues.f4_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.f4_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.f4_queue, graphX);
                    }
                    break;

                // Factory raw 5: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5:
                    if (f5Graph.getNewPacketIntervalGraph(
                                    packetQueues.f5_queue,
                                    timeConnected, out graphX))
                    {
                        f5Graph.updateFactory5Graph(packetQueues.f5_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.f5_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.f5_queue, graphX);
                    }
                    break;

                // Factory raw 6: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6:
                    if (f6Graph.getNewPacketIntervalGraph(
                                    packetQueues.f6_queue,
                                    timeConnected, out graphX))
                    {
                        f6Graph.updateFactory6Graph(packetQueues.f6_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.f6_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.f6_queue, graphX);
                    }
                    break;

                // Factory raw 7: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7:
                    if (f7Graph.getNewPacketIntervalGraph(
                                    packetQueues.f7_queue,
                                    timeConnected, out graphX))
                    {
                        f7Graph.updateFactory7Graph(packetQueues.f7_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.f7_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.f7_queue, graphX);
                    }
                    break;

                // The M factory raw type completes the factory set, using its own queue and graph.
                case
                garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM:
                    if (fmGraph.getNewPacketIntervalGraph(
                                    packetQueues.fm_queue,
                                    timeConnected, out graphX))
                    {
                        fmGraph.updateFactoryMGraph(packetQueues.fm_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.fm_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.fm_queue, graphX);
                    }
                    break;


                // Test, ID, version, kernel task and kernel semaphore packets have no graph in
                // this switch; they only pass through the log check and file write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_TEST0:
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.t0_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.t0_queue, graphX);
                    }
                    break;

                // Test 1 is log-only, like test 0.
                case
                garvezaPacketEnum.GARVEZA_PACKET_TEST1:
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.t1_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.t1_queue, graphX);
                    }
                    break;

                // ID packets are log-only.
                case
                garvezaPacketEnum.GARVEZA_PACKET_ID:
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.id_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.id_queue, graphX);
                    }
                    break;

                // Version packets are log-only.
                case
                garvezaPacketEnum.GARVEZA_PACKET_VERSION:
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.vers_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.vers_queue, graphX);
                    }
                    break;

                // The all-versions packet is log-only and uses its own queue, separate from the
                // single version queue.
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL:
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.versall_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.versall_queue, graphX);
                    }
                    break;

                // Kernel CPU is the only kernel packet type that is graphed as well as logged.
                case
                garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                    if (kcGraph.getNewPacketIntervalGraph(
                                    packetQueues.kc_queue,
                                    timeConnected, out graphX))
                    {
                        kcGraph.updateKernelCpuGraph(packetQueues.kc_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.kc_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.kc_queue, graphX);
                    }
                    break;

                // Kernel task packets are log-only.
                case
                garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS:
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.kt_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.kt_queue, graphX);
                    }
                    break;

                // Kernel semaphore packets are log-only.
                case
                garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES:
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.ks_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.ks_queue, graphX);
                    }
                    break;

                // The B1 and B2 types each have a graph and follow the same graph-then-log
                // pattern.
                case
                garvezaPacketEnum.GARVEZA_PACKET_B1:
                    if (b1Graph.getNewPacketIntervalGraph(
                                    packetQueues.b1_queue,
                                    timeConnected, out graphX))
                    {
                        b1Graph.updateB1Graph(packetQueues.b1_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.b1_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.b1_queue, graphX);
                    }
                    break;

                // B2: graph check and draw, then log check and write.
                case
                garvezaPacketEnum.GARVEZA_PACKET_B2:
                    if (b2Graph.getNewPacketIntervalGraph(
                                    packetQueues.b2_queue,
                                    timeConnected, out graphX))
                    {
                        b2Graph.updateB2Graph(packetQueues.b2_queue, graphX);
                    }
                    if (logDialog.getNewPacketIntervalLog(
                                    packetQueues.b2_queue,
                                    timeConnected, out graphX))
                    {
                        logToFile(packetQueues.b2_queue, graphX);
                    }
                    break;

            }// switch
        }

        /**
            <summary>Lots of updates to the MagAlign Dlg.</summary>
            <remarks>
            Passes the attitude and heading of the latest angle, nav and scaled sensor packets to the MagAlign window.
            </remarks>
        */
        public void
        navViewUpdateMagAlignDisplay(
            MagAlignFrm maWindow,
            navViewData.packetQueueCollection packetQueues)
        {
            // Each latest packet that is present triggers its own call, in the fixed order a0, a1,
            // a2, nav0, nav1, ss0. When several are present in one batch, the window receives
            // several updates in that order.
            if (packetQueues.a0Packet != null)
            {
                // Angle 0 supplies roll, pitch and yaw and also the X and Y magnetometer fields,
                // so both the attitude and heading flags are true.
                maWindow.UpdateAttitudeAndHeading(
                (double)((navDataPacket)packetQueues.a0Packet).getFieldValue(dataFieldEnum.GARVEZA_ROLL),
                (double)((navDataPacket)packetQueues.a0Packet).getFieldValue(dataFieldEnum.GARVEZA_PITCH),
                (double)((navDataPacket)packetQueues.a0Packet).getFieldValue(dataFieldEnum.GARVEZA_YAW),
                (double)((navDataPacket)packetQueues.a0Packet).getFieldValue(dataFieldEnum.GARVEZA_X_MAG),
                (double)((navDataPacket)packetQueues.a0Packet).getFieldValue(dataFieldEnum.GARVEZA_Y_MAG),
                true/*doAttitude*/, true/*doHeading*/);
            }

            // Angle 1 carries the same five fields as angle 0 and is passed the same way.
            if (packetQueues.a1Packet != null)
            {
                maWindow.UpdateAttitudeAndHeading(
                (double)((navDataPacket)packetQueues.a1Packet).getFieldValue(dataFieldEnum.GARVEZA_ROLL),
                (double)((navDataPacket)packetQueues.a1Packet).getFieldValue(dataFieldEnum.GARVEZA_PITCH),
                (double)((navDataPacket)packetQueues.a1Packet).getFieldValue(dataFieldEnum.GARVEZA_YAW),
                (double)((navDataPacket)packetQueues.a1Packet).getFieldValue(dataFieldEnum.GARVEZA_X_MAG),
                (double)((navDataPacket)packetQueues.a1Packet).getFieldValue(dataFieldEnum.GARVEZA_Y_MAG),
                true/*doAttitude*/, true/*doHeading*/);
            }

            if (packetQueues.a2Packet != null)
            {
                // Angle 2 feeds attitude only: zeros stand in the two magnetometer positions and
                // doHeading is false alongside them.
                maWindow.UpdateAttitudeAndHeading(
                    (double)((navDataPacket)packetQueues.a2Packet).getFieldValue(dataFieldEnum.GARVEZA_ROLL),
                    (double)((navDataPacket)packetQueues.a2Packet).getFieldValue(dataFieldEnum.GARVEZA_PITCH),
                    (double)((navDataPacket)packetQueues.a2Packet).getFieldValue(dataFieldEnum.GARVEZA_YAW),
                0,
                    0,
                    true/*doAttitude*/, false/*doHeading*/);
            }

            // Nav 0 is used for attitude only, with zero magnetometer arguments and doHeading
            // false.
            if (packetQueues.nav0Packet != null)
            {
                maWindow.UpdateAttitudeAndHeading(
                    (double)((navDataPacket)packetQueues.nav0Packet).getFieldValue(dataFieldEnum.GARVEZA_ROLL),
                    (double)((navDataPacket)packetQueues.nav0Packet).getFieldValue(dataFieldEnum.GARVEZA_PITCH),
                    (double)((navDataPacket)packetQueues.nav0Packet).getFieldValue(dataFieldEnum.GARVEZA_YAW),
                    0,
                    0,
                    true/*doAttitude*/, false/*doHeading*/);
            }


            // Nav 1 is passed like nav 0, attitude only.
            if (packetQueues.nav1Packet != null)
            {
                maWindow.UpdateAttitudeAndHeading(
                    (double)((navDataPacket)packetQueues.nav1Packet).getFieldValue(dataFieldEnum.GARVEZA_ROLL),
                    (double)((navDataPacket)packetQueues.nav1Packet).getFieldValue(dataFieldEnum.GARVEZA_PITCH),
                    (double)((navDataPacket)packetQueues.nav1Packet).getFieldValue(dataFieldEnum.GARVEZA_YAW),
                    0,
                    0,
                    true/*doAttitude*/, false/*doHeading*/);
            }

            // Scaled sensor 0 supplies only the magnetometer fields; roll, pitch and yaw are
            // passed as zero with doAttitude false.
            if (packetQueues.ss0Packet != null)
            {
                maWindow.UpdateAttitudeAndHeading(
                        0,
                        0,
                        0,
                        (double)((navDataPacket)packetQueues.ss0Packet).getFieldValue(dataFieldEnum.GARVEZA_X_MAG),
                        (double)((navDataPacket)packetQueues.ss0Packet).getFieldValue(dataFieldEnum.GARVEZA_Y_MAG),
                        false/*doAttitude*/, true/*doHeading*/);
            }
        }

        /**
            <summary>Shows a section of played-back packets in all views.</summary>
         */
        public void
        navViewHandlePlaybackPackets(
            TimeSpan latestEndTime,
            Queue playbackPackets)
        {
            int childIdx;
            // A fresh collection is built on each call, so only packets of this playback section
            // are shown and nothing carries over from the previous section.
            navViewData.packetQueueCollection packetQueues = new navViewData.packetQueueCollection();
            int days, hours, minutes, seconds;

            // An exception from sorting or from any view update ends the view updates for this
            // section and is swallowed, but the status bar time and timeDeltaMs below are still
            // set.
            try
            {
                // Sorts every played-back packet into the per-type queues and packet fields of the
                // collection that the update methods read.
                foreach (packet playbackPacket in playbackPackets)
                {
                    packetQueues.enqueuePacketPerType(playbackPacket);
                }

                msgView.updatePacketData(packetQueues);
                // The continuous type comes from the selected log section's playback unit info
                // rather than navApp.unitInfo, so the recorded section decides which graph and log
                // queue are used. latestEndTime takes the place of the connected time.
                navViewUpdatePacketGraphsAndLog(latestEndTime,
                    playData.selectedLogSectionInfo.playbackUnitInfo.contPacketType,
                    packetQueues);
                // Attitude and heading for the MagAlign window come from the same sorted packets.
                navViewUpdateMagAlignDisplay(magAlignWindow, packetQueues);

                // Only horizon, compass and raw-data child windows get data; any other MDI child
                // is skipped. The raw-data console receives the unsorted playbackPackets queue as
                // received packets, and no transmitted packets are passed during playback.
                for (childIdx = 0; childIdx < this.MdiChildren.GetLength(0); childIdx++)
                {
                    if (this.MdiChildren[childIdx] is horizonViewForm)
                    {
                        horizonViewForm horizonView = (horizonViewForm)this.MdiChildren[childIdx];
                        navViewUpdateHorizonView(horizonView, packetQueues);
                    }
                    else if (this.MdiChildren[childIdx] is compassViewForm)
                    {
                        compassViewForm compassView = (compassViewForm)this.MdiChildren[childIdx];
                        navViewUpdateCompassView(compassView, packetQueues);
                    }
                    else if (this.MdiChildren[childIdx] is rawDataConsoleForm)
                    {
                        ((rawDataConsoleForm)this.MdiChildren[childIdx]).rawDataCtl1.rxRawAddPackets(playbackPackets);
                    }
                }
            }
            catch
            {
            }

            // Days are folded into hours so the display does not wrap at 24 hours. For example, 1
            // day 2 h 3 min 4 s gives hours 26 and the text 026:03:04.
            days = latestEndTime.Days;
            hours = latestEndTime.Hours + 24 * days;
            minutes = latestEndTime.Minutes;
            seconds = latestEndTime.Seconds;
            // "d3" and "d2" are minimum widths, so 1000 hours or more show four digits; fractions
            // of a second are dropped.
            statusBarPanel_connectedTime.Text = hours.ToString("d3") + ":" + minutes.ToString("d2") + ":" + seconds.ToString("d2");

            // The playback time delta is reset to zero after every section is shown, including one
            // whose view updates threw.
            playData.timeDeltaMs = 0;
        }

        /**
            <summary>Takes the packets received and sent since the last call and passes them to all views.</summary>
         */
        public void
        navViewProcessNewPackets(
            TimeSpan timeConnected,
            DateTime startTime,
            DateTime stopTime)
        {
            int childIdx;
            // Initial capacity 10; the queues grow as needed for larger batches. rxPackets keeps
            // the arrival order for the raw console, while packetQueues sorts the same packets by
            // type.
            Queue rxPackets = new Queue(10);
            Queue txPackets = new Queue(10);
            // A new collection per call, so the views see only packets received since the previous
            // call.
            navViewData.packetQueueCollection packetQueues = new navViewData.packetQueueCollection();
            // The count is read before the mutex is taken; it only decides whether the auto-baud
            // timer is restarted below.
            int newPacketCount = navData.newPacketQueue.Count;

            // The packet statistics view is refreshed on every call, even when the live view is
            // paused.
            packetStatsView.updateDisplay();

            // When packets arrived while connected and the auto-baud timer is running, stopping
            // and starting it restarts its countdown. The timer therefore keeps being pushed back
            // for as long as packets keep arriving.
            if (newPacketCount > 0 && navApp.unitInfo.connected && autoBaudTimer.Enabled)
            {
                autoBaudTimer.Stop();
                autoBaudTimer.Start();
            }

            // The copy into both collections and the clear happen while holding mNewPackets, so
            // other code taking the same mutex cannot change the queue between the copy and the
            // clear. A Mutex must be released by the thread that acquired it, which is why
            // ReleaseMutex follows here in the same method.
            navData.mNewPackets.WaitOne();
            foreach (packet rxPacket in navData.newPacketQueue)
            {
                rxPackets.Enqueue(rxPacket);
                packetQueues.enqueuePacketPerType(rxPacket);
            }
            navData.ClearNewPacketQueue();
            navData.mNewPackets.ReleaseMutex();

            // Transmitted packets are drained the same way under their own mutex; only the raw
            // console uses them.
            navData.mTxPackets.WaitOne();
            foreach (packet txPacket in navData.txPacketQueue)
            {
                txPackets.Enqueue(txPacket);
            }
            navData.ClearTxPacketQueue();
            navData.mTxPackets.ReleaseMutex();

            // This must run before navViewUpdateAfterUnitOrPacketChange. It can raise
            // contPacketTypeChanged for a new scaled sensor 2 multi-type index, which that method
            // then acts on in this same call.
            navViewMultiPacketTypeChanged(packetQueues);
            navViewUpdateAfterUnitOrPacketChange();

            // While live view is paused, the drained packets are shown nowhere and are not kept.
            // Change handling above has already run, so the graph and log are still restarted on a
            // unit or packet change.
            if (!liveIsPaused)
            {
                // The message view gets every sorted type, not only the continuous one.
                msgView.updatePacketData(packetQueues);
                // Graphing and logging use the live unit's continuous packet type and the time
                // connected.
                navViewUpdatePacketGraphsAndLog(timeConnected, navApp.unitInfo.contPacketType, packetQueues);
                navViewUpdateMagAlignDisplay(magAlignWindow, packetQueues);

                // Walks the MDI children the same way as playback, but the raw-data console gets
                // the separate received and transmitted queues.
                for (childIdx = 0; childIdx < this.MdiChildren.GetLength(0); childIdx++)
                {
                    if (this.MdiChildren[childIdx] is horizonViewForm)
                    {
                        horizonViewForm horizonView = (horizonViewForm)this.MdiChildren[childIdx];
                        navViewUpdateHorizonView(horizonView, packetQueues);
                    }
                    else if (this.MdiChildren[childIdx] is compassViewForm)
                    {
                        compassViewForm compassView = (compassViewForm)this.MdiChildren[childIdx];
                        navViewUpdateCompassView(compassView, packetQueues);
                    }
                    else if (this.MdiChildren[childIdx] is rawDataConsoleForm)
                    {
                        rawDataConsoleForm rawConsole = (rawDataConsoleForm)this.MdiChildren[childIdx];
                        // Received and transmitted packets are added separately so the console can
                        // show both directions.
                        rawConsole.rawDataCtl1.rxRawAddPackets(rxPackets);
                        rawConsole.rawDataCtl1.txRawAddPackets(txPackets);
                    }
                }
            }
        }

        /**
            <summary>Flags a packet type change when the multi-type index of the scaled sensor 2 packet changes.</summary>
         */
        private void
        navViewMultiPacketTypeChanged(
            navViewData.packetQueueCollection pQueues)
        {
            // The multi-type index matters only when scaled sensor 2 is the continuous type; for
            // any other type the stored index is left alone.
            if (navApp.unitInfo.contPacketType == garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2)
            {
                garvezaPacket_scaledSensor2 ss2Packet = pQueues.ss2Packet;

                // A batch without a scaled sensor 2 packet leaves the index unchanged. For
                // example, stored index 0 and an incoming packet with index 2 set the index to 2
                // and raise contPacketTypeChanged; a later packet with index 2 changes nothing.
                if (ss2Packet != null &&
                    ((navDataPacket)ss2Packet).MultiTypeIdx != navApp.unitInfo.multiPacketTypeIdx)
                {
                    navApp.unitInfo.multiPacketTypeIdx = ((navDataPacket)ss2Packet).MultiTypeIdx;
                    // Raising this flag lets navViewUpdateAfterUnitOrPacketChange restart the
                    // packet graph and reselect the message view node for the new layout.
                    navApp.unitInfo.contPacketTypeChanged = true;
                }
            }
        }

        /**
            <summary>Refreshes graphs, log, status bar and configuration after the unit or its packets changed.</summary>
         */
        public void
        navViewUpdateAfterUnitOrPacketChange()
        {
            // Nothing is done unless at least one of the five change flags is set, so the default
            // graph and the log are not restarted on every batch.
            if (!navApp.unitInfo.contPacketTypeChanged &&
                !navApp.unitInfo.packetRateChanged &&
                !navApp.unitInfo.unitHasChanged &&
                !navApp.unitInfo.unitWasDisconnected &&
                !navApp.unitInfo.prodConfigChanged)
            {
                return;
            }

            // Any of the flags resets the default graph and restarts the log with the current unit
            // info and options.
            navViewUpdateDefaultGraph(navApp.unitInfo);
            logDialog.logStart(navApp.unitInfo, navApp.options);

            // The rate text is changed only when the rate changed and auto-baud mode is on;
            // otherwise the panel keeps its previous text.
            if (navApp.unitInfo.packetRateChanged && navApp.options.autoBaudMode)
            {
                // A zero period is shown as quiet instead of being divided into, which for a float
                // would give an infinite rate.
                if (navApp.unitInfo.packetRatePeriodInSeconds == 0f)
                {
                    statusBarPanel_packetRate.Text = "Packet Rate: quiet";
                }
                else
                {
                    // Example: a period of 0.01 s gives 100 and the text "Packet Rate: 100Hz".
                    // Periods that do not divide evenly show the float's full default formatting
                    // with several decimals.
                    float packetRateHz = 1f / navApp.unitInfo.packetRatePeriodInSeconds;
                    statusBarPanel_packetRate.Text = "Packet Rate: " + packetRateHz.ToString() + "Hz";
                }
            }

            // A new unit also refreshes the product configuration views, even when the
            // configuration flag itself is not set.
            if (navApp.unitInfo.prodConfigChanged || navApp.unitInfo.unitHasChanged)
            {
                // navViewUpdateProductConfig checks prodConfigChanged again inside, so the flag
                // must still be set at this point; it is cleared only below.
                navViewUpdateProductConfig(navApp.unitInfo.prodConfig, navApp.unitInfo.versionString);
            }

            // A new continuous type restarts its graph and points the message view at the node of
            // the current packet type.
            if (navApp.unitInfo.contPacketTypeChanged)
            {
                navViewRestartPacketGraph(navApp.unitInfo.contPacketType);
                msgView.getNodeOfCurPacketType(navApp.unitInfo);
            }

            // Clearing comes last because the steps above read these flags. Each flag is reset on
            // its own, so every flag handled in this pass is cleared together.
            if (navApp.unitInfo.contPacketTypeChanged)
            {
                navApp.unitInfo.contPacketTypeChanged = false;
            }
            if (navApp.unitInfo.packetRateChanged)
            {
                navApp.unitInfo.packetRateChanged = false;
            }
            if (navApp.unitInfo.unitHasChanged)
            {
                navApp.unitInfo.unitHasChanged = false;
            }
            if (navApp.unitInfo.unitWasDisconnected)
            {
                navApp.unitInfo.unitWasDisconnected = false;
            }
            if (navApp.unitInfo.prodConfigChanged)
            {
                navApp.unitInfo.prodConfigChanged = false;
            }
        }

        /**
            <summary>Update the factory display units of the graphs, tables and packet controls.</summary>
         */
        private void
        updateFactoryUnits()
        {
            /** Graphical View */
            this.f0Graph.updateFactory0AxisAndHistory();
            // All nine factory graphs (f0 to f7 and m) rebuild their axis and history for the
            // current factory units, the f0 call above included.
            this.f1Graph.updateFactory1AxisAndHistory();
            this.f2Graph.updateFactory2AxisAndHistory();
            this.f3Graph.updateFactory3AxisAndHistory();
            this.f4Graph.updateFactory4AxisAndHistory();
            this.f5Graph.updateFactory5AxisAndHistory();
            this.f6Graph.updateFactory6AxisAndHistory();
            this.f7Graph.updateFactory7AxisAndHistory();
            this.fmGraph.updateFactoryMAxisAndHistory();

            /** MessageView table sidebar */
            this.msgView.f0EngData.UpdateFactoryDisplayUnits();
            // The factory engineering-data tables in the message view refresh their display units,
            // matching the graphs above.
            this.msgView.f1EngData.UpdateFactoryDisplayUnits();
            this.msgView.f2EngData.UpdateFactoryDisplayUnits();
            this.msgView.f3EngData.UpdateFactoryDisplayUnits();
            this.msgView.f4EngData.UpdateFactoryDisplayUnits();
            this.msgView.f5EngData.UpdateFactoryDisplayUnits();
            this.msgView.f6EngData.UpdateFactoryDisplayUnits();
            this.msgView.f7EngData.UpdateFactoryDisplayUnits();
            this.msgView.fmEngData.UpdateFactoryDisplayUnits();

            /** Product Packet Selection */
            this.msgView.GetPacketControl.factory0Control.UpdateFactoryDisplayUnits();
            // The factory packet selection controls get the same unit refresh, so graphs, tables
            // and controls show the same units.
            this.msgView.GetPacketControl.factory1Control.UpdateFactoryDisplayUnits();
            this.msgView.GetPacketControl.factory2Control.UpdateFactoryDisplayUnits();
            this.msgView.GetPacketControl.factory3Control.UpdateFactoryDisplayUnits();
            this.msgView.GetPacketControl.factory4Control.UpdateFactoryDisplayUnits();
            this.msgView.GetPacketControl.factory5Control.UpdateFactoryDisplayUnits();
            this.msgView.GetPacketControl.factory6Control.UpdateFactoryDisplayUnits();
            this.msgView.GetPacketControl.factory7Control.UpdateFactoryDisplayUnits();
            this.msgView.GetPacketControl.factorymControl.UpdateFactoryDisplayUnits();

        }

        /**
            <summary>Update ProductConfiguration dialog summarizes state of control.</summary>
         */
        private void
        navViewUpdateProductConfig(
            productConfigFields prodConfig,
            string swVersionSt)
        {
            // The per-view field updates run only when the product configuration itself changed. A
            // unit change alone skips them, and only the dialog and factory units below are
            // refreshed.
            if (this.navApp.unitInfo.prodConfigChanged)
            {
                // Every factory graph receives the new configuration.
                this.f0Graph.UpdateProductConfigFields(prodConfig);
                this.f1Graph.UpdateProductConfigFields(prodConfig);
                this.f2Graph.UpdateProductConfigFields(prodConfig);
                this.f3Graph.UpdateProductConfigFields(prodConfig);
                this.f4Graph.UpdateProductConfigFields(prodConfig);
                this.f5Graph.UpdateProductConfigFields(prodConfig);
                this.f6Graph.UpdateProductConfigFields(prodConfig);
                this.f7Graph.UpdateProductConfigFields(prodConfig);
                this.fmGraph.UpdateProductConfigFields(prodConfig);

                // Scaled sensor 3 is the only non-factory graph given the product configuration
                // here.
                this.ss3Graph.UpdateProductConfigFields(prodConfig);

                // The message view's engineering-data tables for the factory types and scaled
                // sensor 3 get the same configuration as their graphs.
                this.msgView.f0EngData.UpdateProductConfigFields(prodConfig);
                this.msgView.f1EngData.UpdateProductConfigFields(prodConfig);
                this.msgView.f2EngData.UpdateProductConfigFields(prodConfig);
                this.msgView.f3EngData.UpdateProductConfigFields(prodConfig);
                this.msgView.f4EngData.UpdateProductConfigFields(prodConfig);
                this.msgView.f5EngData.UpdateProductConfigFields(prodConfig);
                this.msgView.f6EngData.UpdateProductConfigFields(prodConfig);
                this.msgView.f7EngData.UpdateProductConfigFields(prodConfig);
                this.msgView.fmEngData.UpdateProductConfigFields(prodConfig);
                this.msgView.ss3EngData.UpdateProductConfigFields(prodConfig);

                // The packet selection controls for the factory types and scaled sensor 3 are kept
                // in step with the graphs and tables.
                this.msgView.GetPacketControl.factory0Control.UpdateProductConfigFields(prodConfig);
                this.msgView.GetPacketControl.factory1Control.UpdateProductConfigFields(prodConfig);
                this.msgView.GetPacketControl.factory2Control.UpdateProductConfigFields(prodConfig);
                this.msgView.GetPacketControl.factory3Control.UpdateProductConfigFields(prodConfig);
                this.msgView.GetPacketControl.factory4Control.UpdateProductConfigFields(prodConfig);
                this.msgView.GetPacketControl.factory5Control.UpdateProductConfigFields(prodConfig);
                this.msgView.GetPacketControl.factory6Control.UpdateProductConfigFields(prodConfig);
                this.msgView.GetPacketControl.factory7Control.UpdateProductConfigFields(prodConfig);
                this.msgView.GetPacketControl.factorymControl.UpdateProductConfigFields(prodConfig);

                this.msgView.GetPacketControl.scaledSensor3Control.UpdateProductConfigFields(prodConfig);

                // The field control receives the configuration too.
                this.msgView.FieldControl.UpdateProductConfigFields(prodConfig);

                // The list of packets offered in the message view is rebuilt from the new
                // configuration.
                this.msgView.updateAvailablePackets(prodConfig);

            }

            //dialog protects itself from calls that do not change any fields.
            this.unitConfigDialog.updateAvailablePackets(prodConfig, swVersionSt);
            // The unit configuration dialog and the factory units are refreshed on every call,
            // whichever flag led here.
            this.unitConfigDialog.updateGPSFields(prodConfig);

            //change the factory strings
            this.updateFactoryUnits();

        }

    }
}
