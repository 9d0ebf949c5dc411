/*
 * Names a chart axis choice: the time axis, the value axis, or both.
 */
namespace Oscilloscope.Windows
{
    enum ChartAxisType { Time, Value, Both }

}
