// Stand-in for the instrument on a serial port. It opens a pseudo-terminal, links its other end as
// /dev/ttyS<N> (where SerialPort.GetPortNames() finds it; needs root) and answers only from files:
//   mono SerialDevice.exe <N> <reply folder>
// Whatever the program writes up to a 50 ms quiet gap is one command. Its name is its text when all
// of it is printable ASCII other than '/', else its bytes in upper-case hex (e.g. 4100D00320004000).
// The file of that name in the reply folder is sent back in one write; with no such file nothing
// is sent. Each command is printed by its name.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

static class SerialDevice
{
    const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;

    [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
    [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
    [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
    [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
    [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
    [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
    [DllImport("libc")] static extern int poll(int[] pollfd, uint count, int timeout);
    [DllImport("libc")] static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);
    [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
    [DllImport("libc")] static extern int unlink(string path);

    static int Main(string[] args)
    {
        if (args.Length != 2 || !int.TryParse(args[0], out int n) || !Directory.Exists(args[1]))
        {
            Console.Error.WriteLine("usage: mono SerialDevice.exe <N> <reply folder>   (answers on /dev/ttyS<N>)");
            return 2;
        }
        string folder = args[1], link = "/dev/ttyS" + n;
        int master = posix_openpt(O_RDWR | O_NOCTTY);
        if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            return Fail("posix_openpt");
        string slave = Marshal.PtrToStringAnsi(ptsname(master));
        // Holding the slave end open keeps the master readable while the program has the port closed.
        int holder = open(slave, O_RDWR | O_NOCTTY);
        var termios = new byte[256];
        if (holder < 0 || tcgetattr(holder, termios) != 0)
            return Fail(slave);
        cfmakeraw(termios);
        tcsetattr(holder, 0, termios);
        if (readlink(link, new byte[1], (IntPtr)1).ToInt64() >= 0)
            unlink(link); // a link left by an earlier run
        if (symlink(slave, link) != 0)
            return Fail(link);
        Console.CancelKeyPress += delegate { unlink(link); };
        Console.WriteLine("Instrument stand-in on " + link + " (" + slave + "), replies from " + Path.GetFullPath(folder));

        var buffer = new byte[65536];
        while (true)
        {
            var command = new MemoryStream();
            do
            {
                long got = read(master, buffer, (IntPtr)buffer.Length).ToInt64();
                if (got <= 0)
                    return Fail("read");
                command.Write(buffer, 0, (int)got);
            } while (poll(new[] { master, POLLIN }, 1, 50) > 0);
            byte[] bytes = command.ToArray();
            string name = bytes.All(b => b >= 0x20 && b < 0x7F && b != '/')
                ? Encoding.ASCII.GetString(bytes) : BitConverter.ToString(bytes).Replace("-", "");
            string path = Path.Combine(folder, name);
            if (!File.Exists(path))
            {
                Console.WriteLine(name + "  (no reply file)");
                continue;
            }
            byte[] reply = File.ReadAllBytes(path);
            Console.WriteLine(name + "  -> " + reply.Length + " bytes");
            for (int sent = 0; sent < reply.Length; )
            {
                long wrote = write(master, sent == 0 ? reply : reply.Skip(sent).ToArray(), (IntPtr)(reply.Length - sent)).ToInt64();
                if (wrote < 0)
                    return Fail("write");
                sent += (int)wrote;
            }
        }
    }

    static int Fail(string what)
    {
        Console.Error.WriteLine("SerialDevice: " + what + " failed, errno " + Marshal.GetLastWin32Error());
        return 1;
    }
}
