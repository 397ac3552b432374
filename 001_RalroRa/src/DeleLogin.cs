/*
 * Declares a login callback that takes no arguments and returns nothing.
 */
namespace RalroRa
{
    public delegate void DeleLogin();


}
