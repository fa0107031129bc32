/*
 * Declares the private delegate types of the MapForm partial class, for callbacks on coordinates,
 * colors, item indexes, commands, scale and completion or cancellation.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TatukGIS.NDK;

public sealed partial class MapForm : Form
{
    private delegate void CoordinateHandler(
        double latitude,
        double longitude);

    private delegate void ColorChangedHandler(
        Color color);

    /// <summary>
    /// Turns an X/Y pair into a TatukGIS TGIS_Point.
    /// </summary>
    private delegate TGIS_Point CoordinateConverter(
        double X,
        double Y);

    private delegate void IndexHandler(
        int itemIndex);

    private delegate void RefreshHandler();

    private delegate void
        CommandHandler(
        string identifier,
        string updatedName,
        string itemGroup);

    /// <summary>
    /// Same as CoordinateHandler with an added altitude.
    /// </summary>
    private delegate void Coordinate3DHandler(
        double latitude,
        double longitude,
        double altitude
        );

    /// <summary>
    /// It shares RefreshHandler's empty signature, but C# delegate types are not assignable to one
    /// another.
    /// </summary>
    private delegate void CompletedHandler();

    private delegate void CancelHandler();

    private delegate void ScaleChangedHandler(double altitudeOffset);

    private delegate void ApplyStateDelegate(string measurement);
}
