/*
 * Lists the two kinds of batch operation: adding and moving.
 */
namespace RalroRa
{
    public enum BatOp
    {
        BatAdd,
        BatMove
    }
}
