// Stand-in for the in-house OM* libraries, which can't be had here. AxAPI.cs names them in using lines
// and calls nothing from them, so they are declared empty and compiled into IBOrderAPI.
namespace OMCultureInfoLib
{
}

namespace OMDateLib
{
}

namespace OMDateTime
{
}

namespace OMInternalInfoLib
{
}

namespace OMLogLib
{
}
