/*
 * Joins a UDP multicast group on a background thread and turns each datagram of "|"-separated
 * "key:value" items into updates of a shared MapForm, the static AircraftState fields and the
 * per-target ChannelData arrays. Start replaces the one static receiver: the constructor shows the
 * map form and builds the thread, then BeginListening starts it. StopListening closes the socket
 * under the lock, which ends the blocking receive and lets the loop see the stop flag. Target
 * items carry a four-character prefix plus a one- or two-digit target number. For each target,
 * GeoMath turns own and target coordinates into a bearing and a distance.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// One receiver is live at a time through the static instance. lockObject orders the stop flag and
/// the socket close between the calling thread and the listener thread.
/// </summary>
public sealed class UdpTelemetryReceiver
{
    /// <summary>
    /// Replaced on every Start. Stop acts only on the receiver held here.
    /// </summary>
    static UdpTelemetryReceiver instance;
    /// <summary>
    /// Built in the constructor and started at most once, by BeginListening. Start builds a new
    /// receiver rather than reusing this one.
    /// </summary>
    readonly Thread thread;
    /// <summary>
    /// Guards mExit and the socket close so that a stop from another thread and the listener's
    /// checks don't interleave.
    /// </summary>
    readonly object lockObject;

    /// <summary>
    /// Start_listening may raise this while searching for a free port, so after binding it holds
    /// the port actually in use.
    /// </summary>
    int port; //Порт
    /// <summary>
    /// Parsed in Start_listening and joined as the multicast group address on any local interface.
    /// </summary>
    string ipadress; //IP адаптера , c которого передаем
    Socket server;
    /// <summary>
    /// True means not running. It starts true so that the first BeginListening launches the thread.
    /// </summary>
    bool mExit = true;

    /// <summary>
    /// Replaced by the result of Split on every datagram, so the initial 200-slot array only
    /// matters before the first packet.
    /// </summary>
    string[] sText = new string[200]; //Массив параметров из UDP
    /// <summary>
    /// Holds the current item split at ':'. Index 0 is the key and index 1 the value.
    /// </summary>
    string[] sData = new string[2]; //массив данных параметра

    /// <summary>
    /// Divisor applied to the heading-minus-north difference before it reaches SetThreshold.
    /// </summary>
    double g_mul = 2.359999895095825;
    //Константы параметров 
    private String c_heading = StringLookup.Get(-1427166991);
    /// <summary>
    /// The keys from c_heading to c_db, except the target ones, are matched against the whole key.
    /// c_latitude, c_longitude, c_depth, c_scale, c_range, c_north and c_head are compared only
    /// with the first four characters of a key, so they match only if they are four characters
    /// long. Whole-key tests run first, so a key equal to one of them never reaches the target
    /// branches.
    /// </summary>
    private String c_speed = StringLookup.Get(-1427166997);
    private String c_speed_lag = StringLookup.Get(-1427167075);
    private String c_pitch = StringLookup.Get(-1427167081);
    private String c_roll = StringLookup.Get(-1427167095);
    private String c_head_text = StringLookup.Get(-1427167101);
    private String c_sensor = StringLookup.Get(-1427167051);
    private String c_type = StringLookup.Get(-1427167064);
    private String c_master = StringLookup.Get(-1427167070);
    private String c_latitude = StringLookup.Get(-1427167147);
    private String c_longitude = StringLookup.Get(-1427167160);
    private String c_depth = StringLookup.Get(-1427167165);
    private String c_scale = StringLookup.Get(-1427167114);
    private String c_range = StringLookup.Get(-1427167127);
    private String c_north = StringLookup.Get(-1427167204);
    private String c_head = StringLookup.Get(-1427167209);
    private String c_prohr = StringLookup.Get(-1427167222);
    private String c_grid = StringLookup.Get(-1427167176);
    private String c_evo = StringLookup.Get(-1427167186);
    private String c_f_one = StringLookup.Get(-1427166756);
    private String c_f_two = StringLookup.Get(-1427166766);
    private String c_f_three = StringLookup.Get(-1427166784);
    private String c_f_four = StringLookup.Get(-1427166730);
    private String c_f_five = StringLookup.Get(-1427166748);
    private String c_f_six = StringLookup.Get(-1427166822);
    private String c_f_seven = StringLookup.Get(-1427166840);
    private String c_f_eight = StringLookup.Get(-1427166785);
    private String c_f_nine = StringLookup.Get(-1427166802);
    private String c_f_ten = StringLookup.Get(-1427166883);
    private String c_far_close = StringLookup.Get(-1427166900);
    private String c_far_summary = StringLookup.Get(-1427166909);
    private String c_show_range = StringLookup.Get(-1427166862);
    private String c_max_far = StringLookup.Get(-1427166879);
    private String c_per_show = StringLookup.Get(-1427166960);
    private String c_per_m = StringLookup.Get(-1427166969);
    private String c_per_s = StringLookup.Get(-1427166922);
    private String c_mark = StringLookup.Get(-1427166939);
    private String c_sector = StringLookup.Get(-1427166504);
    private String c_cpa = StringLookup.Get(-1427166509);
    private String c_lock = StringLookup.Get(-1427166521);
    private String c_track = StringLookup.Get(-1427166469);
    private String c_db = StringLookup.Get(-1427166481);

    /// <summary>
    /// Does not start anything. It prepares the thread and shows the map; BeginListening starts the
    /// listener.
    /// </summary>
    private UdpTelemetryReceiver(IPAddress ip, int port, string ipadress)
    {
        if (ip == null) { throw new ArgumentNullException(StringLookup.Get(-1427166493)); }
        this.lockObject = new object();
        this.port = port;
        this.ipadress = ipadress;
        // Start_listening runs here once started and owns socket creation, the receive loop and
        // final cleanup.
        thread = new Thread(new ThreadStart(Start_listening)); //Создаем поток
        thread.Name = StringLookup.Get(-1427166570); //Имя потока   
        // This runs on every construction, so each Start shows the same static form again.
        mapForm.Show(); //Запускаем окно карты
    }

    /// <summary>
    /// Created when the type is first used and shared by every receiver instance. All of Receive's
    /// display updates go to this form.
    /// </summary>
    private static MapForm mapForm = new MapForm(); //Окно карты

    //Создаем и стартуем приемник
    public static void Start(int port, string ipadress)
    {
        // Each call replaces the static instance. A receiver started earlier is stopped first, so
        // Stop always reaches the one that runs.
        Stop();
        // The port and group string are stored as given. The port can still move upward in
        // Start_listening if it is taken.
        instance = new UdpTelemetryReceiver(IPAddress.Any, port, ipadress);
        instance.BeginListening();
    }

    public static void Stop()
    {
        // Does nothing when Start has never run.
        if (instance != null) instance.StopListening();
    }

    public bool IsStopped()
    {
        // Read under the lock so the listener sees a stop set on another thread.
        lock (lockObject) { return mExit; }
    }

    public bool IsRunning()
    {
        lock (lockObject) { return !mExit; }
    }

    /// <summary>
    /// Only the first call from the stopped state starts the thread. Calls while running fall
    /// through.
    /// </summary>
    public void BeginListening()
    {
        lock (lockObject)
        {
            if (mExit)
            {
                mExit = false;
                thread.Start(); //Старт потока
            }
        }
    }

    /// <summary>
    /// Closing the socket makes a blocked server.Receive fail. Receive's catch swallows that error,
    /// and the loop then sees mExit set and exits.
    /// </summary>
    public void StopListening()
    {
        lock (lockObject)
        {
            // A second stop, or a stop before any start, does nothing.
            if (mExit) return;
            mExit = true;
            // server is assigned only on the listener thread. If a stop comes before the first
            // socket is created, there is none yet; the thread closes it when it ends.
            if (server != null) server.Close();  //Закрыем сокет
        }
    }

    /// <summary>
    /// Runs on the listener thread in two phases. First it loops until a socket is bound, then it
    /// receives datagrams until a stop. Any error that escapes either phase is shown in a message
    /// box and ends the listener.
    /// </summary>
    private void Start_listening()
    {
        try
        {
            bool done = false;

            while (!done)
                try
                {
                    // If the port is in use, the failed socket is closed, the port is incremented
                    // and a fresh socket is tried, so the port actually bound can differ from the
                    // one passed to Start. Other socket errors last; they end the receiver below.
                    server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp); //Создаем UDP сокет
                    // Binds to every local address on the current port. It is rebuilt on each
                    // retry, so the incremented port is used.
                    IPEndPoint iep1 = new IPEndPoint(IPAddress.Any, port); //Создаем точку привязки
                    // A malformed group string throws FormatException, not SocketException. It
                    // skips the retry and lands in the outer catch, so the receiver ends with a
                    // message box.
                    IPAddress groupAddress = IPAddress.Parse(ipadress); //IP для работы
                    server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true); //Позволяет использовать IP повторно
                    // Joins the group on any interface before Bind. A join failure other than
                    // address-in-use also ends the receiver.
                    server.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(groupAddress, IPAddress.Any));
                    server.Bind(iep1); //Привязка к порту
                    // Set only after Bind returns, so the loop leaves only with a bound socket.
                    done = true;

                }
                catch (SocketException ex) when (ex.SocketErrorCode == SocketError.AddressAlreadyInUse)
                {
                    server.Close();
                    // Example: with 5000 taken, the next try binds 5001, then 5002 if that is
                    // taken too. There is no upper limit on the search.
                    port = port + 1;
                }

            // Each pass handles exactly one datagram. Receive swallows its own errors, so only the
            // stop flag ends this loop.
            while (IsRunning())
            {
                Receive();
                if (IsStopped()) break;
            }
        }
        catch (Exception ex)
        {
            // Shown on the listener thread. The message box blocks the finally block, and so the
            // final close, until it is dismissed.
            MessageBox.Show(ex.Message); //В случае ошибки вывести сообщение   
        }
        finally
        {
            // This always runs, so a fatal error also marks the receiver stopped. StopListening
            // returns early when a stop was already requested, so the socket is closed here too.
            try { StopListening(); server.Close(); } catch { } //Закрыть сервер
        }
    }

    /// <summary>
    /// Blocks for one datagram, then dispatches each item by key. The outer catch swallows every
    /// error, so one bad item drops the rest of that datagram, but the listener keeps running.
    /// </summary>
    private void Receive()
    {
        try
        {
            int index;
            // Получаем данные в массив
            byte[] data = new byte[3072];
            // The buffer is new and zeroed on each call, so the bytes after the datagram remain
            // zero when the whole buffer is decoded below.
            server.Receive(data);
            string s = Encoding.ASCII.GetString(data, 0, data.Length);
            // Example: "K1:1.5|K2:2" gives the items "K1:1.5" and "K2:2". Each is handled in
            // order, which matters for the target computations below.
            sText = s.Split('|'); //делим массив по разделителю              
            foreach (string z in sText)
            {
                // An item without ':' gives a one-element array. If its key matches a branch that
                // reads sData[1], that read throws and ends the datagram.
                sData = z.Split(':'); //делим строку  по разделителю

                if (String.Compare(sData[0], c_heading) == 0)
                {
                    // The raw heading value goes to the form unchanged before the corrected angle
                    // is derived from it.
                    mapForm.SetTolerance(Convert.ToDouble(sData[1])); //Корректировка состояния параметра

                    double course = Convert.ToDouble(sData[1]);
                    // The slider reading, negated, is the reference the heading is measured
                    // against.
                    double north = mapForm.SliderValue() * -1.0;
                    double ang;

                    // Differences over 200 in either direction are wrapped by 360 before dividing.
                    // Example: course 350 and north 10 give (350 − 10 − 360) / 2.36 ≈ −8.47, and
                    // course 10 and north 350 give (10 + 360 − 350) / 2.36 ≈ 8.47. Otherwise it is
                    // a plain (course − north) / 2.36.
                    if ((course > north) && ((course - north) > 200.0))
                        ang = (course - north - 360.0) / g_mul;
                    else if ((course < north) && ((north - course) > 200.0))
                        ang = (course + 360.0 - north) / g_mul;
                    else
                        ang = (course - north) / g_mul;
                    mapForm.SetThreshold(ang);

                    // Floor(2.3599…) is 2, so this always passes 3, whatever the heading.
                    mapForm.SetColorIndex((int)Math.Floor(g_mul) + 1);
                }
                else if (String.Compare(sData[0], c_speed) == 0)
                {
                    // The value is scaled by 1.94384 before the form sees it.
                    mapForm.SetStartValue(Convert.ToDouble(sData[1]) * 1.94384); //Корректировка состояния параметра     
                }
                else if (String.Compare(sData[0], c_speed_lag) == 0)
                {
                    // The same scaled value goes to the form and, below, to AircraftState.Speed,
                    // which other code reads.
                    mapForm.SetEndValue(Convert.ToDouble(sData[1]) * 1.94384); //Скорость

                    AircraftState.Speed = Convert.ToDouble(sData[1]) * 1.94384;
                }
                else if (String.Compare(sData[0], c_pitch) == 0)
                {
                    // The value under this key is used as own latitude. It centres the map and
                    // becomes AircraftState.Latitude, the start point for every target's bearing
                    // and distance.
                    mapForm.SetCenterX(Convert.ToDouble(sData[1])); //Корректировка состояния параметра 

                    AircraftState.Latitude = Convert.ToDouble(sData[1]);
                }
                else if (String.Compare(sData[0], c_roll) == 0)
                {
                    // Own longitude, which also centres the map and feeds the target calculations.
                    mapForm.SetCenterY(Convert.ToDouble(sData[1])); //Корректировка состояния параметра 

                    AircraftState.Longitude = Convert.ToDouble(sData[1]);
                }
                else if (String.Compare(sData[0], c_head_text) == 0)
                {
                    mapForm.SetMargin(Convert.ToDouble(sData[1])); //Корректировка состояния параметра

                    // Own altitude. The depth branch subtracts it from each target's altitude.
                    AircraftState.Altitude = Convert.ToDouble(sData[1]);
                    // The same altitude in feet, which UpdateTrafficMarkers compares with the base
                    // altitude (Pft × 3.28084) before it draws any traffic.
                    AircraftState.ElapsedTime = AircraftState.Altitude * 3.28084;
                }
                else if (String.Compare(sData[0], c_sensor) == 0)
                {
                    mapForm.SetZoomLevel(Convert.ToDouble(sData[1])); //Корректировка состояния параметра 
                }
                else if (String.Compare(sData[0], c_master) == 0)
                {
                    // Any positive value shows the overlay; zero or a negative value hides it.
                    if (Convert.ToDouble(sData[1]) > 0)
                    {
                        mapForm.SetOverlayVisible(true); //Корректировка состояния параметра
                    }
                    else
                    {
                        mapForm.SetOverlayVisible(false); //Корректировка состояния параметра
                    }
                }
                else if (String.Compare(sData[0], c_type) == 0)
                {
                    // This inner catch reports errors, including a bad number, in a message box.
                    // Only this item is lost, and the loop continues with the next one.
                    try
                    {
                        //Если включен
                        if (Convert.ToDouble(sData[1]) > 0)
                        {
                            //Если не открыта, то открываем
                            if (mapForm.IsPanelOpen() == false)
                            {
                                mapForm.SetPanelOpen(true);
                            }
                        }
                        else
                        {
                            //Если открыта, то закрываем
                            if (mapForm.IsPanelOpen() == true)
                            {
                                mapForm.SetPanelOpen(false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message); //В случае ошибки вывести сообщение 
                    }
                }
                else if (String.Compare(sData[0], c_prohr) == 0)
                {
                    // For this key and the option keys after it, the value is never read. The
                    // key's presence alone persists 1 to the matching option.
                    mapForm.PersistOption01(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_grid) == 0)
                {
                    mapForm.PersistOption02(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_evo) == 0)
                {
                    mapForm.PersistOption03(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_f_one) == 0)
                {
                    mapForm.PersistOption04(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_f_two) == 0)
                {
                    mapForm.PersistOption05(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_f_three) == 0)
                {
                    mapForm.PersistOption06(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_f_four) == 0)
                {
                    mapForm.PersistOption07(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_f_five) == 0)
                {
                    mapForm.PersistOption08(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_f_six) == 0)
                {
                    mapForm.PersistOption09(1); //Корректировка состояния
                }
                else if (String.Compare(sData[0], c_f_seven) == 0)
                {
                    mapForm.PersistOption10(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_f_eight) == 0)
                {
                    mapForm.PersistOption11(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_f_nine) == 0)
                {
                    mapForm.PersistOption12(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_f_ten) == 0)
                {
                    mapForm.PersistOption13(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_far_close) == 0)
                {
                    mapForm.PersistOption14(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_far_summary) == 0)
                {
                    mapForm.PersistOption15(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_show_range) == 0)
                {
                    mapForm.PersistOption16(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_max_far) == 0)
                {
                    mapForm.PersistOption17(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_per_show) == 0)
                {
                    mapForm.PersistOption18(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_per_m) == 0)
                {
                    mapForm.PersistOption19(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_per_s) == 0)
                {
                    mapForm.PersistOption20(1); //Корректировка состояния
                }
                else if (String.Compare(sData[0], c_mark) == 0)
                {
                    mapForm.PersistOption21(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_sector) == 0)
                {
                    mapForm.PersistOption22(1); //Корректировка состояния
                }
                else if (String.Compare(sData[0], c_cpa) == 0)
                {
                    // The option numbers do not follow the key order. cpa goes to 25, lock to 26,
                    // track to 23 and db to 24.
                    mapForm.PersistOption25(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_lock) == 0)
                {
                    mapForm.PersistOption26(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_track) == 0)
                {
                    mapForm.PersistOption23(1); //Корректировка состояния 
                }
                else if (String.Compare(sData[0], c_db) == 0)
                {
                    mapForm.PersistOption24(1); //Корректировка состояния 
                }
                //=======================  ОБНАРУЖЕНИЕ ==============================
                else if (sData[0].Length >= 4)
                {
                    //=======================================
                    if (String.Compare(sData[0].Substring(0, 4), c_latitude) == 0)
                    {
                        //Получаем номер цели
                        if (sData[0].Length == 5)
                        {
                            // The target number is the text after the four-character prefix. A key
                            // of length 5 gives one digit, such as a prefix plus "7" giving 7.
                            // Otherwise two characters are read, so a prefix plus "42" gives 42,
                            // and a prefix plus "123" gives 12. A bare four-character key makes
                            // Substring throw, which drops the datagram.
                            index = Convert.ToInt32(sData[0].Substring(4, 1));
                        }
                        else
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 2));
                        }
                        // Two digits cap the number at 99, so this check keeps the index within
                        // the arrays' first 100 slots.
                        if (index < 100) ChannelData.Latitude[index] = Convert.ToDouble(sData[1]);//Получаем широту цели
                    }
                    //=======================================
                    else if (String.Compare(sData[0].Substring(0, 4), c_longitude) == 0)
                    {
                        //Получаем номер цели
                        if (sData[0].Length == 5)
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 1));
                        }
                        else
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 2));
                        }
                        // Stored only. Bearing and distance are recomputed when the same target's
                        // depth item arrives.
                        if (index < 100) ChannelData.Longitude[index] = Convert.ToDouble(sData[1]);//Получаем долготу цели
                    }
                    //=======================================
                    else if (String.Compare(sData[0].Substring(0, 4), c_depth) == 0)
                    {
                        //Получаем номер цели
                        if (sData[0].Length == 5)
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 1));
                        }
                        else
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 2));
                        }

                        if (index < 100)
                        {
                            // The raw target altitude, stored before the difference is derived
                            // from it.
                            ChannelData.Altitude[index] = Convert.ToDouble(sData[1]);

                            // Target altitude minus own altitude. Example: own 1000 and target
                            // 1200 give 200. A target altitude of zero or below gives 0 instead.
                            if (ChannelData.Altitude[index] > 0)
                                ChannelData.AltitudeDifference[index] = (AircraftState.Altitude - ChannelData.Altitude[index]) * -1.0;
                            else
                                ChannelData.AltitudeDifference[index] = 0;

                            // Uses whatever target latitude and longitude are stored now. For
                            // fresh values, the target's latitude and longitude items must come
                            // before its depth item, in the same or an earlier datagram.
                            ChannelData.Bearing[index] = GeoMath.InitialBearing(AircraftState.Latitude, AircraftState.Longitude, ChannelData.Latitude[index], ChannelData.Longitude[index]);
                            // HaversineDistance returns kilometres, so the stored distance is in
                            // metres. Example: a 1.5 km separation is stored as 1500.
                            ChannelData.Distance[index] = GeoMath.HaversineDistance(AircraftState.Latitude, AircraftState.Longitude, ChannelData.Latitude[index], ChannelData.Longitude[index]) * 1000;
                        }
                    }
                    //=======================================
                    else if (String.Compare(sData[0].Substring(0, 4), c_scale) == 0)
                    {
                        //Получаем номер цели
                        if (sData[0].Length == 5)
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 1));
                        }
                        else
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 2));
                        }
                        if (index < 100)
                        {
                            // A positive value enables the target; zero or a negative value
                            // disables it.
                            if (Convert.ToDouble(sData[1]) > 0)
                            { ChannelData.Enabled[index] = true; }
                            else
                            { ChannelData.Enabled[index] = false; }
                        }
                    }
                    //=======================================
                    else if (String.Compare(sData[0].Substring(0, 4), c_range) == 0)
                    {
                        //Получаем номер цели
                        if (sData[0].Length == 5)
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 1));
                        }
                        else
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 2));
                        }
                        ChannelData.Enabled[index] = false;
                        // The net effect matches the scale prefix. A positive value leaves the
                        // flag set, and anything else leaves it cleared.
                        if (index < 100)
                            if (Convert.ToDouble(sData[1]) > 0) ChannelData.Enabled[index] = true;
                    }
                    //=======================================
                    else if (String.Compare(sData[0].Substring(0, 4), c_north) == 0)
                    {
                        //Получаем номер цели
                        if (sData[0].Length == 5)
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 1));
                        }
                        else
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 2));
                        }
                        // The north and head prefixes only ever set the flag. A zero or negative
                        // value leaves the previous state as it is.
                        if (index < 100)
                            if (Convert.ToDouble(sData[1]) > 0) ChannelData.Enabled[index] = true;
                    }
                    //=======================================
                    else if (String.Compare(sData[0].Substring(0, 4), c_head) == 0)
                    {
                        //Получаем номер цели
                        if (sData[0].Length == 5)
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 1));
                        }
                        else
                        {
                            index = Convert.ToInt32(sData[0].Substring(4, 2));
                        }
                        if (index < 100)
                            if (Convert.ToDouble(sData[1]) > 0) ChannelData.Enabled[index] = true;
                    }
                }
            }
        }
        catch
        {
        }
    }
}

/// <summary>
/// Spherical formulas in degrees. They convert to radians with the truncated constants below, so
/// results carry error of about 1e-8 relative.
/// </summary>
public static class GeoMath //Класс Математических вычислений
{
    /// <summary>
    /// Расчет дистанции между точками в километрах
    /// </summary>
    /// <param name="lat1">Широта 1</param>
    /// <param name="lon1">Долгота 1</param>
    /// <param name="lat2">Широта 2</param>
    /// <param name="lon2">Долгота 2</param>
    public static double HaversineDistance(double lat1, double lon1, double lat2, double lon2)
    {
        // Earth radius in kilometres, which is why the result is in kilometres.
        double R = 6372.8;
        double dLat = ToRadians(lat2 - lat1);
        double dLon = ToRadians(lon2 - lon1);
        lat1 = ToRadians(lat1);
        lat2 = ToRadians(lat2);
        // Haversine term. Example: one degree of latitude on the same meridian gives a =
        // sin²(0.0087266) ≈ 7.615e-5, and the return is 2 × 6372.8 × asin(0.0087266) ≈ 111.23 km.
        double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Sin(dLon / 2) * Math.Sin(dLon / 2) * Math.Cos(lat1) * Math.Cos(lat2);
        return R * 2 * Math.Asin(Math.Sqrt(a));
    }

    /// <summary>
    /// Расчет начального пеленга до объекта
    /// </summary>
    /// <param name="lat1">Широта 1</param>
    /// <param name="lon1">Долгота 1</param>
    /// <param name="lat2">Широта 2</param>
    /// <param name="lon2">Долгота 2</param>
    public static double InitialBearing(double lat1, double lon1, double lat2, double lon2)
    {
        double dLon = ToRadians(lon2 - lon1);
        lat1 = ToRadians(lat1);
        lat2 = ToRadians(lat2);
        double y = Math.Sin(dLon) * Math.Cos(lat2);
        double x = Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dLon);
        double b = ToDegrees(Math.Atan2(y, x));
        // Atan2 gives (−180, 180]. Negative results are shifted by 360, so the bearing lies in [0,
        // 360). Example: −90 becomes 270.
        if (b < 0) { return 180 + (180 + b); } else { return b; }
    }

    /// <summary>
    /// Перевод градусов в радианы
    /// </summary>
    /// <param name="deg"></param>
    public static double ToRadians(double deg)
    {
        // Multiplies by π/180 rounded to ten digits.
        return deg * 0.0174532925;
    }

    /// <summary>
    /// Перевод радиан в градусы
    /// </summary>
    /// <param name="rad"></param>
    public static double ToDegrees(double rad)
    {
        // Multiplies by 180/π rounded to seven decimals.
        return rad * 57.2957795;
    }

    /// <summary>
    /// Расчет координат точки по дистанции и направлению от начальной точки
    /// </summary>
    /// <param name="lat1">Широта начальной точки</param>
    /// <param name="lon1">Долгота начальной точки</param>
    /// <param name="dist">Дистанция</param>
    /// <param name="ang">Направление, градусы</param>
    /// <param name="mode">Единица дистанции</param>
    public static double[] DestinationPoint(double lat1, double lon1, double dist, double ang, string mode)
    {
        //Обнуление переменных
        double R = 0; //Радиус Земли
        // mode selects R as 3959 or 6371, Earth's mean radius in miles or kilometres, so dist must
        // be in that unit. Any other mode leaves R at 0. Then dist / R is infinite, or NaN for a
        // zero dist, and both returned coordinates are NaN.
        double[] val = new double[2]; //массив возвращаемых значений
        //Выбор R в зависимости от выбранной еденицы масштаба
        if (mode == StringLookup.Get(-1427165085))
            R = 3959.0;
        else if (mode == StringLookup.Get(-1427165161))
            R = 6371.0;
        //Расчет широты 
        double lat = ToDegrees(Math.Asin(Math.Sin(ToRadians(lat1)) * Math.Cos(dist / R) + Math.Cos(ToRadians(lat1)) * Math.Sin(dist / R) * Math.Cos(ToRadians(ang))));
        //Расчет долготы
        double lon = ToDegrees(ToRadians(lon1) + Math.Atan2(Math.Sin(ToRadians(ang)) * Math.Sin(dist / R) * Math.Cos(ToRadians(lat1)), Math.Cos(dist / R) - Math.Sin(ToRadians(lat1)) * Math.Sin(ToRadians(lat))));
        //Возвращаем значения
        val[0] = lat;
        // Index 0 holds latitude and index 1 longitude, both in degrees. Example: from (0, 0),
        // 111.19 km at 90 in kilometre mode gives dist / R ≈ 0.017453, so the point is about (0,
        // 1). Longitude is not normalised, so it can exceed ±180.
        val[1] = lon;
        return val;
    }
}
