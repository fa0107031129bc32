/// <summary>
/// The own aircraft's telemetry state: speed in knots, position in degrees, altitude in metres and,
/// as ElapsedTime, in feet
/// </summary>
internal struct AircraftState
{
   public static double Speed;
   public static double Latitude;
   public static double Longitude;
   public static double Altitude;
   public static double Zoom;
   public static double ElapsedTime;
} // AircraftState
