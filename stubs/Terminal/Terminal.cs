// STAND-IN for the card terminal, a device that cannot be had here. It listens on TCP port 9747
// (on 127.0.0.1, or on the address given as its first argument) and answers the frames that
// EVVOLIN builds: 9-byte commands (byte 7 = sum of bytes 0..6 mod 256, byte 8 = 9) and 511-byte
// card frames (byte 509 = sum of bytes 0..508 mod 256, byte 510 = 0xFF). The reply is two bytes:
// '1' when done, else '0' and why: '1' card number zero, '2' card repeated since the erase,
// '0' a frame it refuses. It keeps the loaded cards in memory and prints each frame it understood.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EVVOLIN.Terminal
{
    public static class Terminal
    {
        /// <summary>The loaded cards: card number and what its frame held.</summary>
        public static readonly Dictionary<long, string> Kartlar = new Dictionary<long, string>();

        static void Main(string[] args)
        {
            IPAddress adres = args.Length > 0 ? IPAddress.Parse(args[0]) : IPAddress.Loopback;
            Dinle(adres).Join();
        }

        public static Thread Dinle(IPAddress adres)
        {
            TcpListener dinleyici = new TcpListener(adres, 9747);
            dinleyici.Start();
            Console.WriteLine("TERMİNAL " + adres + ":9747 dinleniyor ...");
            Thread t = new Thread(() =>
            {
                while (true)
                {
                    TcpClient istemci = dinleyici.AcceptTcpClient();
                    new Thread(() => Konus(istemci)) { IsBackground = true }.Start();
                }
            });
            t.IsBackground = true;
            t.Start();
            return t;
        }

        static void Konus(TcpClient istemci)
        {
            try
            {
                using (istemci)
                {
                    NetworkStream ns = istemci.GetStream();
                    byte[] f = new byte[511];
                    while (Oku(ns, f, 0, 9))
                    {
                        int boy = 9;
                        if (f[0] == 0x18 && (f[1] == 0x22 || f[1] == 0x09))
                        {
                            boy = 511;
                            if (!Oku(ns, f, 9, 502))
                                return;
                        }
                        byte[] cevap = Cevapla(f, boy);
                        ns.Write(cevap, 0, cevap.Length);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("BAĞLANTI KESİLDİ: " + e.Message);
            }
        }

        static bool Oku(NetworkStream ns, byte[] b, int bas, int boy)
        {
            while (boy > 0)
            {
                int n = ns.Read(b, bas, boy);
                if (n <= 0)
                    return false;
                bas += n;
                boy -= n;
            }
            return true;
        }

        static int Topla(byte[] f, int boy)
        {
            int t = 0;
            for (int i = 0; i < boy; i++)
                t += f[i];
            return t % 256;
        }

        static long No(byte[] f, int bas)
        {
            long no = 0;
            for (int i = bas; i < bas + 5; i++)
                no = no * 256 + f[i];
            return no;
        }

        static byte[] Cevapla(byte[] f, int boy)
        {
            lock (Kartlar)
            {
                if (boy == 9 ? f[7] != Topla(f, 7) || f[8] != 9 : f[509] != Topla(f, 509) || f[510] != 0xFF)
                    return Yaz("HATALI ÇERÇEVE (toplam veya son bayt)", '0', '0');
                if (boy == 9)
                {
                    if (f[0] == 0x27)
                    {
                        Kartlar.Clear();
                        return Yaz("HAFIZA SİLİNDİ", '1', '0');
                    }
                    if (f[0] == 25)
                        return Yaz("KART OKU " + No(f, 1), '1', '0');
                    if (f[0] == 24 && f[1] == 33)
                    {
                        Kartlar.Remove(No(f, 2));
                        return Yaz("KART SİL " + No(f, 2), '1', '0');
                    }
                    if (f[0] == 14)
                        return Yaz("ANTIPASS SIFIRLA " + No(f, 1), '1', '0');
                    return Yaz("BİLİNMEYEN KOMUT " + f[0], '0', '0');
                }
                long no = No(f, 2);
                if (no == 0)
                    return Yaz("KART 0 REDDEDİLDİ", '0', '1');
                if (f[1] == 0x09 && Kartlar.ContainsKey(no))
                    return Yaz("TEKRARLANAN KART " + no, '0', '2');
                Kartlar[no] = string.Format("{0} grup {1} kapasite {2} {3:00}.{4:00}.{5}-{6:00}.{7:00}.{8} değer {9} ad {10} soyad {11}",
                    no, f[7], (f[8] & 0x80) != 0 ? "var" : "yok", f[9], f[10], 2000 + f[11], f[12], f[13], 2000 + f[14],
                    f[15] + 256 * f[16], Encoding.ASCII.GetString(f, 177, 16).Trim(), Encoding.ASCII.GetString(f, 193, 16).Trim());
                return Yaz((f[1] == 0x09 ? "TOPLU " : "") + "KART YÜKLE " + Kartlar[no], '1', '0');
            }
        }

        static byte[] Yaz(string satir, char sonuc, char neden)
        {
            Console.WriteLine(satir + "   (hafızada " + Kartlar.Count + " kart)");
            return new byte[] { (byte)sonuc, (byte)neden };
        }
    }
}
