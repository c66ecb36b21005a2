// Stand-in for the radio-loop controller (RLC), a device we do not have. It opens a pseudo-terminal,
// points a link (default /dev/ttyUSB0) at it and answers the configurator's serial protocol from its
// own state: the controller's parameters and DETECTORS_MAX detector slots.
// Start: mono RlcDevice.exe [link] [detectors]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace RlcDevice
{
    class Detector
    {
        public byte ConfStatus, Type, Version, Group, State, Faults;
        public uint ID;
        public DateTime DateProd, Joined;
        public ushort CfgReg, Norm, PreFire, Fire, Drift;
        public byte[] Name = new byte[16];
    }

    class Program
    {
        const int DETECTORS_MAX = 32;
        const byte SOP0 = 0xCB, SOP1 = 0xCE;
        const byte STATE_NORM = 0x05, STATE_LOST = 0x0D, HIGHLIGHT = 0x20;
        const byte WAIT_SEC = 2;

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int actions, byte[] termios);
        [DllImport("libc")] static extern int fcntl(int fd, int cmd, int arg);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int poll(short[] fds, ulong nfds, int timeout);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);

        static readonly Encoding Win1251 = Encoding.GetEncoding(1251);
        static int master;
        static readonly Stopwatch clock = Stopwatch.StartNew();

        // Controller parameters, as ParamParser reads them.
        static ushort type = 0x0001, swVersion = 0x6402, hwVersion = 0x6400, prodControl = 0x0001;
        static uint id = 0x00012345, netId = 0x1A2B3C4D;
        static DateTime dateProd = new DateTime(2024, 5, 20), lastChange = new DateTime(2024, 6, 1, 12, 0, 0);
        static byte[] devName = Encoding.ASCII.GetBytes("RLC-32".PadRight(16, '\0'));
        static ushort rfFreq = 0x8333, sniffPeriod = 10, cfgRegDefault, optionsDefault, features, lossTime = 300;
        static byte channel = 1, chType, rfAddr = 1, addrOffset;
        static byte[] objName = Name("Object 1");
        static readonly Detector[] slots = new Detector[DETECTORS_MAX + 1];

        static int pendingJoin;
        static long joinAt, nextLogAt;
        static bool logging;
        static int logStep;

        static byte[] Name(string s)
        {
            byte[] b = new byte[16];
            byte[] src = Win1251.GetBytes(s);
            Array.Copy(src, b, Math.Min(src.Length, 15));
            return b;
        }

        static void Join(int n)
        {
            byte[] types = { 2, 3, 4 };
            slots[n] = new Detector
            {
                ConfStatus = 2, Type = types[(n - 1) % 3], Version = 105, ID = 0x100000 + (uint)n * 0x111,
                DateProd = new DateTime(2024, 3, 15), Joined = DateTime.Now, Norm = 100, PreFire = 150, Fire = 200,
                Drift = 130, State = STATE_NORM, Name = Name("Room " + n)
            };
            // A manual call point (type 3) has no smoke chamber, so no levels.
            if (slots[n].Type == 3)
                slots[n].Norm = slots[n].PreFire = slots[n].Fire = slots[n].Drift = 0;
        }

        static void Main(string[] args)
        {
            string link = args.Length > 0 ? args[0] : "/dev/ttyUSB0";
            int count = args.Length > 1 ? int.Parse(args[1]) : 4;
            for (int n = 1; n <= count; n++)
                Join(n);
            if (count > 0)
                slots[count].State = STATE_LOST;

            master = posix_openpt(2 | 0x100);   // O_RDWR | O_NOCTTY
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new Exception("No pseudo-terminal: errno " + Marshal.GetLastWin32Error());
            string slaveName = Marshal.PtrToStringAnsi(ptsname(master));
            // The slave stays open here, so the program may close and reopen its port at will.
            int slave = open(slaveName, 2 | 0x100);
            byte[] termios = new byte[64];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            fcntl(master, 4, fcntl(master, 3, 0) | 0x800);   // F_SETFL O_NONBLOCK: a full buffer drops the frame
            unlink(link);
            if (symlink(slaveName, link) != 0)
                throw new Exception("Cannot link " + link);
            Say("RLC stand-in on " + link + " -> " + slaveName + ", " + count + " detectors");

            List<byte> raw = new List<byte>();
            byte[] buf = new byte[512];
            short[] pfd = { (short)master, 0, 1, 0 };   // struct pollfd { int fd; short events = POLLIN; short revents; }
            while (true)
            {
                if (poll(pfd, 1, 50) > 0)
                {
                    int got = (int)read(master, buf, (IntPtr)buf.Length);
                    for (int i = 0; i < got; i++)
                        raw.Add(buf[i]);
                    byte[] payload;
                    while ((payload = TakeFrame(raw)) != null)
                        if (payload.Length > 0)
                            Answer(payload);
                }
                Tick();
            }
        }

        // Takes one frame off the front of raw: CB CE, a length byte counting the raw bytes after it,
        // the payload with each CB or CE byte doubled, two CRC bytes. Returns the payload without CRC.
        static byte[] TakeFrame(List<byte> raw)
        {
            while (raw.Count >= 2 && !(raw[0] == SOP0 && raw[1] == SOP1))
                raw.RemoveAt(0);
            if (raw.Count < 3 || raw.Count < 3 + raw[2])
                return null;
            int len = raw[2];
            List<byte> data = new List<byte>();
            for (int i = 3; i < 3 + len; i++)
            {
                data.Add(raw[i]);
                if ((raw[i] == SOP0 || raw[i] == SOP1) && i + 1 < 3 + len && raw[i + 1] == raw[i])
                    i++;
            }
            raw.RemoveRange(0, 3 + len);
            if (data.Count < 2)
                return new byte[0];
            data.RemoveRange(data.Count - 2, 2);
            return data.ToArray();
        }

        static void Send(params byte[] payload)
        {
            List<byte> body = new List<byte>();
            foreach (byte b in payload)
            {
                body.Add(b);
                if (b == SOP0 || b == SOP1)
                    body.Add(b);
            }
            body.Add(0);
            body.Add(0);
            List<byte> frame = new List<byte> { SOP0, SOP1, (byte)body.Count };
            frame.AddRange(body);
            write(master, frame.ToArray(), (IntPtr)frame.Count);
        }

        static void Say(string line)
        {
            Console.WriteLine(line);
            Console.Out.Flush();
        }

        static void Put16(List<byte> b, int v) { b.Add((byte)v); b.Add((byte)(v >> 8)); }
        static void Put32(List<byte> b, uint v) { Put16(b, (int)(v & 0xFFFF)); Put16(b, (int)(v >> 16)); }
        static ushort Get16(byte[] p, int i) { return (ushort)(p[i] + (p[i + 1] << 8)); }

        static bool Joined(int n) { return slots[n] != null; }

        static void Answer(byte[] p)
        {
            byte code = p[0];
            byte reply = (byte)(code | 0x80);
            int n = p.Length > 1 ? p[1] : 0;
            List<byte> r = new List<byte> { reply };
            switch (code)
            {
                case 31:
                    Say("ping");
                    Send(reply, 0, 1);
                    return;
                case 14:
                    Say("get description");
                    Put16(r, type); Put32(r, id); Put16(r, swVersion); Put16(r, hwVersion);
                    r.Add((byte)dateProd.Day); r.Add((byte)dateProd.Month); r.Add((byte)(dateProd.Year - 2000));
                    r.AddRange(devName); Put16(r, prodControl); Put32(r, netId); Put16(r, rfFreq);
                    r.Add(channel); r.Add(chType); r.Add(rfAddr); r.Add(addrOffset);
                    Put16(r, sniffPeriod); Put16(r, cfgRegDefault); Put16(r, optionsDefault); Put16(r, features);
                    r.AddRange(objName);
                    r.Add((byte)lastChange.Second); r.Add((byte)lastChange.Minute); r.Add((byte)lastChange.Hour);
                    r.Add((byte)lastChange.Day); r.Add((byte)lastChange.Month); r.Add((byte)(lastChange.Year - 2000));
                    Put16(r, lossTime);
                    break;
                case 17:
                    if (p.Length < 41)
                    {
                        Say("set parameters: short frame of " + p.Length + " bytes");
                        Send(reply, 1);
                        return;
                    }
                    netId = (uint)(Get16(p, 1) + (Get16(p, 3) << 16));
                    channel = p[5]; chType = p[6]; rfAddr = p[7]; addrOffset = p[8];
                    sniffPeriod = Get16(p, 9); cfgRegDefault = Get16(p, 11); optionsDefault = Get16(p, 13); features = Get16(p, 15);
                    Array.Copy(p, 17, objName, 0, 16);
                    lastChange = new DateTime(2000 + p[38], p[37], p[36], p[35], p[34], p[33]);
                    lossTime = Get16(p, 39);
                    Say("set parameters: NetID 0x" + netId.ToString("X") + ", channel " + channel + ", address " + rfAddr + ", loss time " + lossTime);
                    r.Add(0);
                    break;
                case 15:
                    Say("get detector list");
                    for (int i = 1; i <= DETECTORS_MAX; i++)
                        r.Add((byte)(Joined(i) ? 1 : 0));
                    break;
                case 16:
                    Say("get detector " + n);
                    r.Add((byte)n);
                    if (n >= 1 && n <= DETECTORS_MAX && Joined(n))
                    {
                        Detector d = slots[n];
                        r.Add(d.ConfStatus); r.Add(d.Type); r.Add(d.Version); Put32(r, d.ID);
                        r.Add((byte)d.DateProd.Day); r.Add((byte)d.DateProd.Month); r.Add((byte)(d.DateProd.Year - 2000));
                        Put16(r, d.CfgReg); Put16(r, d.Norm); Put16(r, d.PreFire); Put16(r, d.Fire); Put16(r, d.Drift);
                        Put16(r, 0); r.Add(d.Group); r.Add(0); r.AddRange(d.Name);
                    }
                    else
                        r.AddRange(new byte[40]);
                    break;
                case 19:
                    if (n >= 1 && n <= DETECTORS_MAX && p.Length >= 42)
                    {
                        if (p[2] == 0 || p[3] == 0)
                            slots[n] = null;
                        else if (!Joined(n))
                        {
                            // A detector is joined by radio only; a write cannot put one in a free slot.
                            Say("set detector " + n + ": not joined, refused");
                            Send(reply, 2);
                            return;
                        }
                        else
                        {
                            Detector d = slots[n];
                            d.ConfStatus = p[2]; d.Type = p[3]; d.Version = p[4]; d.Group = p[24];
                            Array.Copy(p, 26, d.Name, 0, 16);
                        }
                        Say("set detector " + n + ": status " + p[2] + ", group " + p[24] + ", name " + Win1251.GetString(p, 26, 16).TrimEnd('\0'));
                        r.Add(0);
                    }
                    else
                    {
                        Say("set detector " + n + ": refused");
                        r.Add(1);
                    }
                    break;
                case 20:
                    Say("save detectors");
                    r.Add(0);
                    break;
                case 41:
                    Say("get states");
                    for (int i = 1; i <= DETECTORS_MAX; i++)
                    {
                        r.Add(Joined(i) ? slots[i].State : (byte)0);
                        r.Add(Joined(i) ? slots[i].Faults : (byte)0);
                    }
                    break;
                case 33:
                case 34:
                case 64:
                case 65:
                    int lit = 0;
                    for (int i = 1; i <= DETECTORS_MAX; i++)
                        if (Joined(i) && (code == 33 || code == 34 || (i < p.Length && p[i] != 0)))
                        {
                            byte before = slots[i].State;
                            if (code == 33 || code == 64)
                                slots[i].State |= HIGHLIGHT;
                            else
                                slots[i].State &= unchecked((byte)~HIGHLIGHT);
                            if (slots[i].State != before)
                                lit++;
                        }
                    Say((code == 33 || code == 64 ? "highlight on " : "highlight off ") + lit + " detectors");
                    // With no detector to change there is nothing to pass on, so no wait time follows.
                    r.Add(0);
                    if (lit > 0)
                        r.Add(WAIT_SEC);
                    break;
                case 35:
                case 40:
                case 52:
                    Say(code == 35 ? "request counters" : code == 40 ? "request diagnostics" : "request RSSI");
                    r.Add(0); r.Add(WAIT_SEC);
                    break;
                case 36:
                    Say("get counters " + n);
                    r.Add((byte)n);
                    if (n >= 1 && n <= DETECTORS_MAX && Joined(n))
                    {
                        uint total = (uint)(DateTime.Now - slots[n].Joined).TotalSeconds;
                        Put16(r, n); Put16(r, n % 2); Put16(r, n / 2); Put16(r, n + 1);
                        Put32(r, (uint)(60 * n)); Put32(r, (uint)(3600 * (n % 2))); Put32(r, (uint)(90000 * (n / 2)));
                        Put32(r, (uint)(30 * (n + 1))); Put32(r, total + (uint)(86400 * n));
                    }
                    else
                        r.AddRange(new byte[28]);
                    break;
                case 37:
                    Say("get diagnostics " + n);
                    r.Add((byte)n);
                    if (n >= 1 && n <= DETECTORS_MAX && Joined(n))
                    {
                        Detector d = slots[n];
                        r.Add(d.State); r.Add(d.Faults); Put16(r, 0); Put16(r, 20 + n);
                        Put16(r, 100 + 10 * n); Put16(r, 2 * n); Put16(r, 300 - n); Put16(r, 295 - n);
                        r.AddRange(new byte[12]); r.Add((byte)(3 * n));
                    }
                    else
                        r.AddRange(new byte[27]);
                    break;
                case 53:
                    Say("get RSSI values");
                    for (int i = 1; i <= DETECTORS_MAX; i++)
                    {
                        r.Add(Joined(i) ? unchecked((byte)(sbyte)(-40 - (i * 17) % 50)) : (byte)0);
                        r.Add(Joined(i) ? unchecked((byte)(sbyte)(-45 - (i * 13) % 40)) : (byte)0);
                    }
                    break;
                case 69:
                    Say("get loss counters");
                    for (int i = 1; i <= DETECTORS_MAX; i++)
                        r.Add((byte)(Joined(i) ? 3 * i : 0));
                    break;
                case 48:
                    if (n >= 1 && n <= DETECTORS_MAX && !Joined(n) && pendingJoin == 0)
                    {
                        Say("join at " + n + ": started");
                        pendingJoin = n;
                        joinAt = clock.ElapsedMilliseconds + 1500;
                        r.Add(0);
                    }
                    else
                    {
                        Say("join at " + n + ": address taken");
                        r.Add(1);
                    }
                    break;
                case 49:
                case 50:
                case 51:
                    int deleted = 0;
                    for (int i = 1; i <= DETECTORS_MAX; i++)
                        if (Joined(i) && (code == 50 || (code == 49 && i < p.Length && p[i] != 0) || (code == 51 && (slots[i].State & 0x0F) == STATE_LOST)))
                        {
                            slots[i] = null;
                            deleted++;
                        }
                    Say((code == 49 ? "delete selected: " : code == 50 ? "delete all: " : "delete lost: ") + deleted + " deleted");
                    r.Add(0);
                    break;
                case 11:
                case 12:
                    logging = code == 11;
                    nextLogAt = clock.ElapsedMilliseconds + 500;
                    Say(logging ? "logging on" : "logging off");
                    r.Add(0);
                    break;
                case 55:
                    rfFreq = p.Length >= 3 ? Get16(p, 1) : rfFreq;
                    Say("calibration word 0x" + rfFreq.ToString("X4"));
                    r.Add(0);
                    break;
                case 9:
                case 10:
                    Say(code == 9 ? "config mode" : "normal mode");
                    r.Add(0);
                    break;
                case 32:
                    Say("test carrier");
                    return;
                case 68:
                    Say("hardware reset");
                    return;
                default:
                    Say("unknown command " + code);
                    return;
            }
            Send(r.ToArray());
        }

        static void Tick()
        {
            long now = clock.ElapsedMilliseconds;
            if (pendingJoin != 0 && now >= joinAt)
            {
                Join(pendingJoin);
                Say("joined detector " + pendingJoin);
                Send(66, 0, (byte)pendingJoin);
                pendingJoin = 0;
            }
            if (logging && now >= nextLogAt)
            {
                nextLogAt = now + 500;
                List<int> joined = new List<int>();
                for (int i = 1; i <= DETECTORS_MAX; i++)
                    if (Joined(i))
                        joined.Add(i);
                byte[] events = { 0x0F, 0x10, 0x04, 0x05 };
                int round = 1 + 4 * joined.Count;
                int step = logStep++ % round;
                uint ms = (uint)now;
                if (step == 0)
                    Send(13, 0, 0x70, 2, (byte)ms, (byte)(ms >> 8), (byte)(ms >> 16), 0, 0, 0);
                else
                {
                    int addr = joined[(step - 1) / 4];
                    Send(13, (byte)addr, events[(step - 1) % 4], 0, (byte)ms, (byte)(ms >> 8), (byte)(ms >> 16),
                        unchecked((byte)(sbyte)(-50 - addr)), (byte)(40 + addr), 1);
                }
            }
        }
    }
}
