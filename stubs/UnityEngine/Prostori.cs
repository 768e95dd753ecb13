// Engine stand-in: the UI and scene-management namespaces the scripts import; they use nothing from them.
namespace UnityEngine.UI
{
	internal static class Prazno { }
}

namespace UnityEngine.SceneManagement
{
	internal static class Prazno { }
}
