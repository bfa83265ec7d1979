// Пространства имён, которые подключают файлы генератора; типов в них нет.

namespace Core { }
namespace CoreLibrary { }
namespace VoronoiLib { }
namespace VoronoiLib.Structures { }
namespace MyLibraryCs { }
namespace Library11x11.Entities { }
namespace Library11x11.Entities.EventParams { }
namespace Library11x11.TeamLogic { }
namespace Library11x11.BalanceLogic { }
