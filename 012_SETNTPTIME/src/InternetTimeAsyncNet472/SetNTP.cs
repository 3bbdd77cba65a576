using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms;

namespace InternetTimeAsyncNet472
{
    public class NtpResultEventArgs : EventArgs
    {
        /// <summary>
        /// These fields are written on the async continuation and read by the OnEnd subscriber.
        /// </summary>
        public volatile bool Success;
        public volatile string Info;
        public TimeSpan? Offset { get; set; }
    }        

    public class NtpSync
    {
        string langInfo1, langInfo2, langInfo3;

        // Wywołanie Win32 SetLocalTime (czas lokalny)
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);

        /// <summary>
        /// The field order and ushort widths must match the Win32 SYSTEMTIME layout, because the
        /// struct is passed by reference to native code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort Year;
            public ushort Month;
            public ushort DayOfWeek;
            public ushort Day;
            public ushort Hour;
            public ushort Minute;
            public ushort Second;
            public ushort Milliseconds;
        }

        /// <summary>
        /// OnEnd is raised exactly once per SyncAsync call, on every path including exceptions.
        /// Handlers run on the context that resumed after the await.
        /// </summary>
        public event EventHandler<NtpResultEventArgs> OnEnd;

        public NtpSync(string _langInfo1, string _langInfo2, string _langInfo3)
        {
            langInfo1 = _langInfo1;
            langInfo2 = _langInfo2;
            langInfo3 = _langInfo3;
        }

        private static SYSTEMTIME ToSystemTime(DateTime dt)
        {
            return new SYSTEMTIME
            {
                Year = (ushort)dt.Year,
                Month = (ushort)dt.Month,
                DayOfWeek = (ushort)dt.DayOfWeek,
                Day = (ushort)dt.Day,
                Hour = (ushort)dt.Hour,
                Minute = (ushort)dt.Minute,
                Second = (ushort)dt.Second,
                Milliseconds = (ushort)dt.Millisecond
            };
        }

        /// <summary>Asynchronicznie synchronizuje czas systemowy z serwerem NTP.</summary>
        /// <param name="server">Serwer NTP (np. "pl.pool.ntp.org"). Domyślnie "pool.ntp.org".</param>
        /// <param name="timeoutMs">Timeout oczekiwania na odpowiedź (ms).</param>
        /// <param name="setSystemTime">Jeśli true — ustaw czas systemowy. Jeśli false - tylko zwróć przesunięcie.</param>
        public async Task SyncAsync(string server = "pool.ntp.org", int timeoutMs = 2000, bool setSystemTime = true)
        {
            // A single args instance is filled in and then raised. Each path sets Success and Info
            // before invoking OnEnd.
            NtpResultEventArgs args = new NtpResultEventArgs();
            
            try
            {
                // oblicz przesunięcie (ujemne lub dodatnie) jako TimeSpan
                DateTime? serverUtc = await Task.Run<DateTime?>(() => GetNetworkTime(server, timeoutMs));
                if (!serverUtc.HasValue)
                {
                    args.Success = false;
                    args.Info = langInfo1;
                    args.Offset = null;
                    OnEnd?.Invoke(this, args);
                    return;
                }

                // DateTime.Now is read only after the await, so the offset also includes the time
                // spent resuming on the caller's context.
                DateTime localBefore = DateTime.Now;
                // The offset is positive when the server's clock is ahead of the local clock.
                // Network delay is not subtracted.
                TimeSpan offset = serverUtc.Value - localBefore;
                args.Offset = offset;

                if (!setSystemTime)
                {
                    // Brak modyfikacji lokalnego czasu — zwróć offset
                    args.Success = true;
                    // langInfo3 is also used on the success path of setting the time, so callers
                    // distinguish the two modes by their own setSystemTime argument.
                    args.Info = langInfo3;
                    OnEnd?.Invoke(this, args);
                    return;
                }

                // Ustaw czas systemowy.
                SYSTEMTIME st = ToSystemTime(serverUtc.Value);
                // SetLocalTime needs the SE_SYSTEMTIME_NAME privilege. Without it, the call
                // returns false and the Win32 error code is appended to the message.
                bool ok = SetLocalTime(ref st);
                if (!ok)
                {
                    int error = Marshal.GetLastWin32Error();
                    args.Success = false;
                    args.Info = langInfo2 + error.ToString();
                    OnEnd?.Invoke(this, args);
                    return;
                }                

                args.Success = true;
                args.Info = langInfo3;
                OnEnd?.Invoke(this, args);
            }
            catch (Exception ex)
            {
                args.Success = false;
                // Offset is cleared so that a value set before the failure is not reported
                // alongside an error.
                args.Info = "Wyjątek: " + ex.Message;
                args.Offset = null;
                OnEnd?.Invoke(this, args);
            }
        }

        /// <summary> Pobiera czas z serwera NTP. Zwraca null jeśli nie udało się pobrać poprawnej odpowiedzi.</summary>
        private DateTime? GetNetworkTime(string server, int timeoutMs)
        {
            // paczka żądania
            // Paczka żadania zawiera 48 bajtów. 
            //
            // W pierwszym może zawierać flagi: warunek synchronizacji, wersja protkołu, tryb
            // W drugim może zawierać liczbę oznaczającą tzw. warstwę. Ta informacja określa dokłądność i niezawodność serwera czasu    
            // W trzecim może zawierać interwał czasu pomiędzy wysyłanymi kolejnymi żądanami 
            // W czwartym może zawierać współczynnik błędu       
            //
            // Spośród 48 bajtów dwa decydują o tym czy serwer jest połączony czy nie. Dwa inne są potrzebne do pobrania znacznika czasu.
            // Reszta - znaczniki pochodzące z odbiorcy pakietu — pola związane z oceną jakości połączenia - służy do ustalenia odczytu opóźnienia.
            // Niektóre ustawienia pól pakietu to opcje.
            //
            // Żądania tu opisywane to prymitywne tzw. SNTP 
            // Żądanie mówi serwerowi jak ma się komunikować tzn. w jaki sposób ustalone zostaną znaczniki czasu
            // W tym wypadku (proste żądanie) serwer sam decyduje o sposobie ustalania znaczników czasu
            //
            // Dla prostych żądań jak ten odczytywany jest wyłącznie wysyłany znacznik czasu. Reszta nie jest brana pod uwagę.
            byte[] request = new byte[48];
            // 0x23 packs leap indicator 0, version 4 and mode 3 (client) into the first byte. All
            // other request bytes stay zero.
            request[0] = 0x23;             

            try
            {
                IPHostEntry entry = Dns.GetHostEntry(server);
                // Any resolution failure yields null, which SyncAsync reports using langInfo1.
                if (entry == null || entry.AddressList == null || entry.AddressList.Length == 0)
                    return null;

                // prefer IPv4 endpoint:
                IPAddress ipv4 = Array.Find(entry.AddressList, a => a.AddressFamily == AddressFamily.InterNetwork)
                                 ?? entry.AddressList[0];
                // Port 123 is the standard NTP port.
                IPEndPoint endPoint = new IPEndPoint(ipv4, 123);

                using (UdpClient udp = new UdpClient())
                {
                    // Without a receive timeout, Receive would block the worker thread
                    // indefinitely if no reply arrives.
                    udp.Client.ReceiveTimeout = timeoutMs;       // czas oczekiwania
                    udp.Connect(endPoint);

                    udp.Send(request, request.Length);          // wyślij i otrzymaj odpowiedź
                    IPEndPoint remote = null;
                    byte[] response = udp.Receive(ref remote);

                    // A reply shorter than 48 bytes cannot hold the transmit timestamp read from
                    // offsets 40–47.
                    if (response == null || response.Length < 48)
                        return null;

                    // current timestamp located on 40,41,42, 43
                    // part of seconds located on 44,45,46, 47
                    
                    byte[] current = new byte[4];
                    byte[] suffix  = new byte[4];                
                    Array.Copy(response, 40, current, 0, 4);                 
                    Array.Copy(response, 44, suffix,  0, 4);                    
                    // NTP fields are big-endian, while BitConverter reads in machine order.
                    // Reversing the bytes assumes a little-endian machine, which is the case on
                    // Windows x86/x64.
                    Array.Reverse(current); // konwersja przełączenie kolejności na tryb big-endian
                    Array.Reverse(suffix);

                    // kalkulacja czasu wyrażonego w milisekundach od epoki 1900
                    
                    uint currentTimestamp = BitConverter.ToUInt32(current, 0); // konwersja (4 bajty - wartość np. 755944587 co odpowiada sekundom od 1900)
                    uint milliseconds = BitConverter.ToUInt32(suffix, 0); // ułamek sekundy
                    // The fraction field counts units of 1/2^32 second, so it is scaled to
                    // milliseconds by multiplying by 1000 and then dividing by 2^32. For example,
                    // 2147483648 becomes 500 ms. The multiply is done in ulong so the product
                    // cannot overflow.
                    ulong milliseconds_since1900 = (ulong)(currentTimestamp) * 1000UL + (ulong)milliseconds * 1000UL / 4294967296UL;

                    DateTime epoch1900 = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    DateTime ntpUtcNow = epoch1900.AddMilliseconds((long)(milliseconds_since1900));

                    // This converts the result to local time, because SetLocalTime takes local
                    // time and the offset in SyncAsync is computed against DateTime.Now.
                    return ntpUtcNow.ToLocalTime();
                }
            }
            catch (SocketException)
            {                
                return null;
            }
            catch (Exception)
            {                
                // Every failure, including DNS errors and timeouts, collapses to null, so the
                // reason is not passed on to the caller.
                return null;
            }
        }
    }
}
