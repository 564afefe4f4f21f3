/*
 * Holds packet queues that threads share and sorts received packets by type. navViewData keeps a
 * new-packet queue and a transmit queue, each guarded by its own named Mutex, plus a history queue
 * that has no guard here. The nested packetQueueCollection keeps two things for each packet type
 * it knows: a queue of every packet of that type and a field holding the most recent one.
 * enqueuePacketPerType fills both in one step. Neither class dequeues or trims, so draining and
 * size control are left to the callers.
 */
using System.Collections;
using System.Threading;

using System.Xml;
using System.IO;                // disable when not debugging writers
using System.Xml.Serialization;             // for generic type serialization

//system example viewer instance pane
using NationalInstruments.UI.WindowsForms;

//packet library
using Garveza.packetLib;

//serial driver library
//rx packet management library
using Garveza.rxChannel;

namespace GARVEZA.NavView
{
    public class navViewData
    {
        //
        // data streaming section
        //
        public Queue newPacketQueue;
        /// <summary>
        /// The initial capacity of 10 is only a starting size, and the non-generic Queue grows as
        /// needed. Its items are typed as object, so readers must cast them back to packet.
        /// </summary>
        public Queue txPacketQueue;
        /// <summary>
        /// No method here adds to, trims or locks historyQueue, so threads sharing it need their
        /// own locking. Nothing in this class keeps it within HISTORY_QUEUE_MAX_LEN.
        /// </summary>
        public Queue historyQueue;
        /// <summary>
        /// Each mutex guards only its own queue. Here mNewPackets is taken only by
        /// ClearNewPacketQueue, so code that enqueues to or reads newPacketQueue must also take
        /// mNewPackets for the guard to have effect.
        /// </summary>
        public Mutex mNewPackets;
        public Mutex mTxPackets;
        /// <summary>
        /// A public constant; nothing in this file reads it.
        /// </summary>
        public const int HISTORY_QUEUE_MAX_LEN = 6000;

        /// <summary>
        /// The mutexes are created unowned (false), so the first WaitOne by any thread succeeds at
        /// once.
        /// </summary>
        public navViewData()
        {
            newPacketQueue = new Queue(10);
            txPacketQueue = new Queue(10);
            historyQueue = new Queue(100);
            // Named mutexes are operating-system objects. Every navViewData instance, and any
            // other process that opens the same name, shares these two locks, so separate
            // instances block each other.
            mNewPackets = new Mutex(false, "newPacketMutex");
            mTxPackets = new Mutex(false, "txPacketMutex");
        }

        /// <summary>
        /// Blocks until mTxPackets is free. A null argument is accepted and queued like any packet.
        /// </summary>
        public void AddTxPacket(packet txPacket)
        {
            // If a thread ended while holding this mutex, WaitOne throws AbandonedMutexException
            // here instead of waiting.
            mTxPackets.WaitOne();
            txPacketQueue.Enqueue(txPacket);
            // A Mutex must be released by the thread that acquired it, which holds because both
            // calls happen within one method call.
            mTxPackets.ReleaseMutex();
        }

        /// <summary>
        /// Discards every queued transmit packet without sending any of them.
        /// </summary>
        public void ClearTxPacketQueue()
        {
            mTxPackets.WaitOne();
            txPacketQueue.Clear();
            mTxPackets.ReleaseMutex();
        }

        /// <summary>
        /// Same pattern for incoming packets, under mNewPackets.
        /// </summary>
        public void ClearNewPacketQueue()
        {
            mNewPackets.WaitOne();
            newPacketQueue.Clear();
            mNewPackets.ReleaseMutex();
        }

        /// <summary>
        /// No lock guards these queues or fields. Concurrent calls to enqueuePacketPerType, or
        /// reads made during one, need locking from outside.
        /// </summary>
        public class packetQueueCollection
        {
            /// <summary>
            /// Each queue starts with capacity 20 and grows without bound, because this class adds
            /// packets but never removes them.
            /// </summary>
            public Queue id_queue = new Queue(20);
            public Queue vers_queue = new Queue(20);
            public Queue versall_queue = new Queue(20);
            public Queue kc_queue = new Queue(20);
            public Queue kt_queue = new Queue(20);
            public Queue ks_queue = new Queue(20);
            public Queue a0_queue = new Queue(20);
            public Queue a1_queue = new Queue(20);
            public Queue a2_queue = new Queue(20);
            public Queue a3_queue = new Queue(20);
            public Queue a4_queue = new Queue(20);
            public Queue a5_queue = new Queue(20);
            public Queue a6_queue = new Queue(20);
            public Queue a7_queue = new Queue(20);
            public Queue aU_queue = new Queue(20);
            public Queue ss0_queue = new Queue(20);
            public Queue ss1_queue = new Queue(20);
            public Queue ss2_queue = new Queue(20);
            public Queue ss3_queue = new Queue(20);
            public Queue ssm_queue = new Queue(20);
            public Queue nav0_queue = new Queue(20);
            public Queue nav1_queue = new Queue(20);
            public Queue f0_queue = new Queue(20);
            public Queue f1_queue = new Queue(20);
            public Queue f2_queue = new Queue(20);
            public Queue f3_queue = new Queue(20);
            public Queue f4_queue = new Queue(20);
            public Queue f5_queue = new Queue(20);
            public Queue f6_queue = new Queue(20);
            public Queue f7_queue = new Queue(20);
            public Queue fm_queue = new Queue(20);
            public Queue t0_queue = new Queue(20);
            public Queue t1_queue = new Queue(20);
            public Queue b1_queue = new Queue(20);
            public Queue b2_queue = new Queue(20);

            /// <summary>
            /// The latest packet of each type is null until one of that type arrives. It is the
            /// same object as the newest entry in the matching queue.
            /// </summary>
            public garvezaPacket_id idPacket;
            public garvezaPacket_versionData versPacket;
            public garvezaPacket_versionAllData versAllPacket;
            public garvezaPacket_kernelCpu kcPacket;
            public garvezaPacket_kernelTasks ktPacket;
            public garvezaPacket_kernelSemaphores ksPacket;
            public garvezaPacket_angle0 a0Packet;
            public garvezaPacket_angle1 a1Packet;
            public garvezaPacket_angle2 a2Packet;
            public garvezaPacket_angle3 a3Packet;
            public garvezaPacket_angle4 a4Packet;
            public garvezaPacket_angle5 a5Packet;
            public garvezaPacket_angle6 a6Packet;
            public garvezaPacket_angle7 a7Packet;
            public garvezaPacket_angleU aUPacket;
            public garvezaPacket_scaledSensor0 ss0Packet;
            public garvezaPacket_scaledSensor1 ss1Packet;
            public garvezaPacket_scaledSensor2 ss2Packet;
            public garvezaPacket_scaledSensor3 ss3Packet;
            public garvezaPacket_scaledSensorM ssmPacket;
            public garvezaPacket_nav0 nav0Packet;
            public garvezaPacket_nav1 nav1Packet;
            public garvezaPacket_factoryRaw0 f0Packet;
            public garvezaPacket_factoryRaw1 f1Packet;
            public garvezaPacket_factoryRaw2 f2Packet;
            public garvezaPacket_factoryRaw3 f3Packet;
            public garvezaPacket_factoryRaw4 f4Packet;
            public garvezaPacket_factoryRaw5 f5Packet;
            public garvezaPacket_factoryRaw6 f6Packet;
            public garvezaPacket_factoryRaw7 f7Packet;
            public garvezaPacket_factoryRawM fmPacket;
            public garvezaPacket_test0 t0Packet;
            public garvezaPacket_test1 t1Packet;
            public garvezaPacket_b1 b1Packet;
            public garvezaPacket_b2 b2Packet;

            /// <summary>
            /// Routes a packet through a chain of is tests. The first type that matches gets the
            /// packet appended to its queue and stored as latest, and the chain stops there. A null
            /// packet fails every test, as does an unlisted type, and is dropped without error. If
            /// a listed type derives from one tested earlier, it lands in the earlier branch, so a
            /// new type must be placed above its base type.
            /// </summary>
            public void enqueuePacketPerType(packet nPacket)
            {
                if (nPacket is garvezaPacket_id)
                {
                    // Enqueue stores the reference, so later changes to the packet show through
                    // both the queue and idPacket.
                    id_queue.Enqueue(nPacket);
                    idPacket = (garvezaPacket_id)nPacket;
                }
                else if (nPacket is garvezaPacket_versionData)
                {
                    vers_queue.Enqueue(nPacket);
                    versPacket = (garvezaPacket_versionData)nPacket;
                }
                else if (nPacket is garvezaPacket_versionAllData)
                {
                    versall_queue.Enqueue(nPacket);
                    versAllPacket = (garvezaPacket_versionAllData)nPacket;
                }
                else if (nPacket is garvezaPacket_kernelCpu)
                {
                    kc_queue.Enqueue(nPacket);
                    kcPacket = (garvezaPacket_kernelCpu)nPacket;
                }
                else if (nPacket is garvezaPacket_kernelTasks)
                {
                    kt_queue.Enqueue(nPacket);
                    ktPacket = (garvezaPacket_kernelTasks)nPacket;
                }
                else if (nPacket is garvezaPacket_kernelSemaphores)
                {
                    ks_queue.Enqueue(nPacket);
                    ksPacket = (garvezaPacket_kernelSemaphores)nPacket;
                }
                else if (nPacket is garvezaPacket_angle0)
                {
                    // The angle types 0 to 7 and U each get their own branch. The suffix in the
                    // class name picks the queue; for example, garvezaPacket_angle3 goes to
                    // a3_queue and a3Packet.
                    a0_queue.Enqueue(nPacket);
                    a0Packet = (garvezaPacket_angle0)nPacket;
                }
                else if (nPacket is garvezaPacket_angle1)
                {
                    a1_queue.Enqueue(nPacket);
                    a1Packet = (garvezaPacket_angle1)nPacket;
                }
                else if (nPacket is garvezaPacket_angle2)
                {
                    a2_queue.Enqueue(nPacket);
                    a2Packet = (garvezaPacket_angle2)nPacket;
                }
                else if (nPacket is garvezaPacket_angle3)
                {
                    a3_queue.Enqueue(nPacket);
                    a3Packet = (garvezaPacket_angle3)nPacket;
                }
                else if (nPacket is garvezaPacket_angle4)
                {
                    a4_queue.Enqueue(nPacket);
                    a4Packet = (garvezaPacket_angle4)nPacket;
                }
                else if (nPacket is garvezaPacket_angle5)
                {
                    a5_queue.Enqueue(nPacket);
                    a5Packet = (garvezaPacket_angle5)nPacket;
                }
                else if (nPacket is garvezaPacket_angle6)
                {
                    a6_queue.Enqueue(nPacket);
                    a6Packet = (garvezaPacket_angle6)nPacket;
                }
                else if (nPacket is garvezaPacket_angle7)
                {
                    a7_queue.Enqueue(nPacket);
                    a7Packet = (garvezaPacket_angle7)nPacket;
                }
                else if (nPacket is garvezaPacket_angleU)
                {
                    aU_queue.Enqueue(nPacket);
                    aUPacket = (garvezaPacket_angleU)nPacket;
                }
                else if (nPacket is garvezaPacket_scaledSensor0)
                {
                    // The scaled-sensor types 0 to 3 and M follow the same one-branch-per-type
                    // pattern, into ss0_queue through ssm_queue.
                    ss0_queue.Enqueue(nPacket);
                    ss0Packet = (garvezaPacket_scaledSensor0)nPacket;
                }
                else if (nPacket is garvezaPacket_scaledSensor1)
                {
                    ss1_queue.Enqueue(nPacket);
                    ss1Packet = (garvezaPacket_scaledSensor1)nPacket;
                }
                else if (nPacket is garvezaPacket_scaledSensor2)
                {
                    ss2_queue.Enqueue(nPacket);
                    ss2Packet = (garvezaPacket_scaledSensor2)nPacket;
                }
                else if (nPacket is garvezaPacket_scaledSensor3)
                {
                    ss3_queue.Enqueue(nPacket);
                    ss3Packet = (garvezaPacket_scaledSensor3)nPacket;
                }
                else if (nPacket is garvezaPacket_scaledSensorM)
                {
                    ssm_queue.Enqueue(nPacket);
                    ssmPacket = (garvezaPacket_scaledSensorM)nPacket;
                }
                else if (nPacket is garvezaPacket_nav0)
                {
                    // The two nav types share no queue: nav0 and nav1 are kept apart.
                    nav0_queue.Enqueue(nPacket);
                    nav0Packet = (garvezaPacket_nav0)nPacket;
                }
                else if (nPacket is garvezaPacket_nav1)
                {
                    nav1_queue.Enqueue(nPacket);
                    nav1Packet = (garvezaPacket_nav1)nPacket;
                }
                else if (nPacket is garvezaPacket_factoryRaw0)
                {
                    // The factoryRaw types 0 to 7 and M each fill their own f-queue and latest
                    // field, in the same order as the class-name suffixes.
                    f0_queue.Enqueue(nPacket);
                    f0Packet = (garvezaPacket_factoryRaw0)nPacket;
                }
                else if (nPacket is garvezaPacket_factoryRaw1)
                {
                    f1_queue.Enqueue(nPacket);
                    f1Packet = (garvezaPacket_factoryRaw1)nPacket;
                }
                else if (nPacket is garvezaPacket_factoryRaw2)
                {
                    f2_queue.Enqueue(nPacket);
                    f2Packet = (garvezaPacket_factoryRaw2)nPacket;
                }
                else if (nPacket is garvezaPacket_factoryRaw3)
                {
                    f3_queue.Enqueue(nPacket);
                    f3Packet = (garvezaPacket_factoryRaw3)nPacket;
                }
                else if (nPacket is garvezaPacket_factoryRaw4)
                {
                    f4_queue.Enqueue(nPacket);
                    f4Packet = (garvezaPacket_factoryRaw4)nPacket;
                }
                else if (nPacket is garvezaPacket_factoryRaw5)
                {
                    f5_queue.Enqueue(nPacket);
                    f5Packet = (garvezaPacket_factoryRaw5)nPacket;
                }
                else if (nPacket is garvezaPacket_factoryRaw6)
                {
                    f6_queue.Enqueue(nPacket);
                    f6Packet = (garvezaPacket_factoryRaw6)nPacket;
                }
                else if (nPacket is garvezaPacket_factoryRaw7)
                {
                    f7_queue.Enqueue(nPacket);
                    f7Packet = (garvezaPacket_factoryRaw7)nPacket;
                }
                else if (nPacket is garvezaPacket_factoryRawM)
                {
                    fm_queue.Enqueue(nPacket);
                    fmPacket = (garvezaPacket_factoryRawM)nPacket;
                }
                else if (nPacket is garvezaPacket_test0)
                {
                    t0_queue.Enqueue(nPacket);
                    t0Packet = (garvezaPacket_test0)nPacket;
                }
                else if (nPacket is garvezaPacket_test1)
                {
                    t1_queue.Enqueue(nPacket);
                    t1Packet = (garvezaPacket_test1)nPacket;
                }
                else if (nPacket is garvezaPacket_b1)
                {
                    // These are the last two tests. A packet that matches none of the branches
                    // falls out of the chain and is recorded nowhere.
                    b1_queue.Enqueue(nPacket);
                    b1Packet = (garvezaPacket_b1)nPacket;
                }
                else if (nPacket is garvezaPacket_b2)
                {
                    b2_queue.Enqueue(nPacket);
                    b2Packet = (garvezaPacket_b2)nPacket;
                }
            }
        }
    }
}
