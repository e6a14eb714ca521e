// Stand-ins for the namespaces of two outside plug-ins that Settings.cs names in its using lines and
// does not use: CnControls (touch controls) and Holoville.HOTween (tweens). A namespace needs a type
// to be seen from another assembly, so each holds one empty internal class.
namespace CnControls
{
	class Placeholder
	{
	}
}

namespace Holoville.HOTween
{
	class Placeholder
	{
	}
}
