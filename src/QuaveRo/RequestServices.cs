/*
 * Declares a notification callback that carries a single plugged or unplugged flag.
 */
namespace QuaveRo
{
    public delegate void RexChangedNotify(bool Plugged);
}
