// Namespaces that the files name in their using lines and that hold no class of their own.
namespace Selravex.Data
{
}

namespace Selravex.Extentions
{
}

namespace Selravex.Localizator
{
}

namespace Selravex.Managers
{
}

namespace Selravex.Minigames.Utils
{
}

namespace Selravex.Utils
{
}

namespace Selravex.Vendetta
{
}

namespace SelravexNet
{
}
