/*
 * Declares the native entry points of HidDevice.dll for finding, opening and closing the
 * programmer device, exchanging command buffers, reading and setting work states, updating
 * firmware and downloading files. It also declares the callback type the device uses to push
 * messages. HDSendTestMsgEx marshals its array in both directions, so the reply comes back in the
 * same buffer it was sent from.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Burner
{
    /// <summary>
    /// 编程器驱动库的调用接口
    /// </summary>
    public static class DLLCaller
    {
        private const string DllName = "HidDevice.dll";

        /// <summary>
        /// 设备推送消息的回调
        /// </summary>
        public delegate int DelegateOnNotifyMsg(int iMsgID, int iParam, IntPtr pParam);

        [DllImport(DllName)]
        public static extern int ResearchDeviceEx();

        [DllImport(DllName)]
        public static extern int GetDeviceCount(out int count);

        [DllImport(DllName)]
        public static extern int GetDeviceName(int index, StringBuilder name, int nameLen);

        /// <summary>
        /// The three out values have the same names and order as the parameters of OpenDevice.
        /// </summary>
        [DllImport(DllName)]
        public static extern int GetDeviceTypeInfoEx(int index, out int vid, out int pid, out int bootPid);

        /// <summary>
        /// 返回0表示打开成功
        /// </summary>
        [DllImport(DllName)]
        public static extern int OpenDevice(int vid, int pid, int bootPid);

        /// <summary>
        /// 返回0表示设备已打开
        /// </summary>
        [DllImport(DllName)]
        public static extern int IsDeviceOpened();

        [DllImport(DllName)]
        public static extern int CloseDevice();

        /// <summary>
        /// Native code keeps the delegate only as a function pointer. The caller must therefore
        /// hold a reference to it for as long as callbacks can arrive, or the garbage collector may
        /// collect it.
        /// </summary>
        [DllImport(DllName)]
        public static extern int SetNotifyCallback(DelegateOnNotifyMsg callback, IntPtr param);

        /// <summary>
        /// 发送buf中的命令，应答写回同一数组，realLen为应答字节数；返回0表示成功
        /// </summary>
        [DllImport(DllName)]
        public static extern int HDSendTestMsgEx([In, Out] byte[] buf, int sendLen, int recvBufLen, out int realLen, int waitTime);

        [DllImport(DllName)]
        public static extern int GetWorkState(int type, out int value);

        [DllImport(DllName)]
        public static extern int SetWorkState(int type, int value);

        /// <summary>
        /// With no CharSet given, the path string here and in DownloadHexByFile is marshaled as
        /// ANSI.
        /// </summary>
        [DllImport(DllName)]
        public static extern int HRUpdatingFirmware(string file);

        [DllImport(DllName)]
        public static extern int DownloadHexByFile(string file);

        /// <summary>
        /// 应答字节转为以空格分隔的十六进制字符串
        /// </summary>
        public static string ByteToString(byte[] buf, int len)
        {
            return ToolFunction.GetInstance().byteToString(buf, len);
        }
    }
}
