/*
 * Shares one instance that runs two UDP discovery services, on UDPServerPort and UDPServerPortOld,
 * and routes their ViewUsedIPAddr reports to a single handler chain. Callers register a handler
 * with BroadCastInit, then per port create and subscribe the service with ScanUdpServer*,
 * broadcast with SendBroadcastMessage*, and release it with Dispose* or, for both, DisposeUdpScan.
 */
using System;
using System.Collections.Generic;
using Hmi.Service;
using Hmi.Core;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

namespace Hmi.Informationize.Helpers
{
    public class ScanerHelper
    {
        public ScanerHelper()
        {
        }

        /// <summary>
        /// Creation happens under lockobj so concurrent first reads share one instance; the setter
        /// assigns without the lock, and setting null makes the next read build a new one.
        /// </summary>
        public static ScanerHelper Instance
        {
            get
            {
                ScanerHelper result;
                lock (lockobj)
                {
                    if (ScanerHelper.instance == null)
                    {
                        ScanerHelper.instance = new ScanerHelper();
                    }
                    result = ScanerHelper.instance;
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ScanerHelper.instance = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BroadCastInit(EventHandler<BoardRecMessage> viewUsedIPAddr)
        {
            this.ViewUsedIPAddr = (EventHandler<BoardRecMessage>)Delegate.Remove(this.ViewUsedIPAddr, viewUsedIPAddr);
            this.ViewUsedIPAddr = (EventHandler<BoardRecMessage>)Delegate.Combine(this.ViewUsedIPAddr, viewUsedIPAddr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisposeUdpScan()
        {
            if (this.udpServiceManagerNew != null)
            {
                this.udpServiceManagerNew.ViewUsedIPAddr -= this.ViewUsedIPAddr;
                this.udpServiceManagerNew.Dispose();
                this.udpServiceManagerNew = null;
            }
            if (this.udpServiceManagerOld != null)
            {
                this.udpServiceManagerOld.ViewUsedIPAddr -= this.ViewUsedIPAddr;
                this.udpServiceManagerOld.Dispose();
                this.udpServiceManagerOld = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScanUdpServerNew()
        {
            // Creates udpServiceManagerNew where there is none; remove-then-add subscribes the handler
            // exactly once.
            this.udpServiceManagerNew = this.udpServiceManagerNew ?? new UdpServiceManager(Hmi.BaseTool.ConstValueBase.UDPServerPort);
            this.udpServiceManagerNew.ViewUsedIPAddr -= this.ViewUsedIPAddr;
            this.udpServiceManagerNew.ViewUsedIPAddr += this.ViewUsedIPAddr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendBroadcastMessageNew()
        {
            // Needs a prior ScanUdpServerNew; before any scan or after DisposeNew the field is
            // null and this throws NullReferenceException.
            this.udpServiceManagerNew.BroadcastMessageSendHandle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisposeNew()
        {
            // Repeated calls do nothing once the field is null.
            if (this.udpServiceManagerNew != null)
            {
                this.udpServiceManagerNew.ViewUsedIPAddr -= this.ViewUsedIPAddr;
                this.udpServiceManagerNew.Dispose();
                this.udpServiceManagerNew = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScanUdpServerOld()
        {
            // Creates udpServiceManagerOld where there is none; remove-then-add subscribes the handler
            // exactly once.
            this.udpServiceManagerOld = this.udpServiceManagerOld ?? new UdpServiceManager(Hmi.BaseTool.ConstValueBase.UDPServerPortOld);
            this.udpServiceManagerOld.ViewUsedIPAddr -= this.ViewUsedIPAddr;
            this.udpServiceManagerOld.ViewUsedIPAddr += this.ViewUsedIPAddr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendBroadcastMessageOld()
        {
            // Same precondition as SendBroadcastMessageNew, with ScanUdpServerOld.
            this.udpServiceManagerOld.BroadcastMessageSendHandle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisposeOld()
        {
            if (this.udpServiceManagerOld != null)
            {
                this.udpServiceManagerOld.ViewUsedIPAddr -= this.ViewUsedIPAddr;
                this.udpServiceManagerOld.Dispose();
                this.udpServiceManagerOld = null;
            }
        }
        private static object lockobj = new object();
        private static ScanerHelper instance = null;
        private UdpServiceManager udpServiceManagerNew;
        private UdpServiceManager udpServiceManagerOld;
        /// <summary>
        /// A public delegate field rather than an event, so outside code can also assign or invoke
        /// it; BroadCastInit keeps one copy of each handler.
        /// </summary>
        public EventHandler<BoardRecMessage> ViewUsedIPAddr;
    }
}
