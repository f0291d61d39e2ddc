/*
 * Declares an empty class with no fields or methods.
 */
using TpmsInterconnect;
using Logger;

namespace TextchatServer
{
    class RouteSession
    {
    }
}
