// Small stand-in for the outside Lime library, written from its callers in 006_ScroogeData.
// 006 only imports these namespaces and uses nothing from them; each holds one empty internal
// class so that the using directives compile.

namespace Lime.Common
{
	internal class Placeholder
	{
	}
}

namespace Lime.Protocol
{
	internal class Placeholder
	{
	}
}

namespace Lime.Protocol.Serialization
{
	internal class Placeholder
	{
	}
}

namespace Lime.Protocol.Serialization.Grf
{
	internal class Placeholder
	{
	}
}

namespace Lime.System
{
	internal class Placeholder
	{
	}
}
