// A stand-in for the Windows Runtime. The pages name these namespaces in their usings but call
// nothing in them; a namespace of another assembly exists only through a type, so each holds one
// empty type with a name that it has in the Windows SDK.
namespace Windows.Foundation.Collections
{
    public sealed class PropertySet
    {
    }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    public sealed class Popup
    {
    }
}

namespace Windows.UI.Xaml.Data
{
    public sealed class Binding
    {
    }
}

namespace Windows.UI.Xaml.Media.Animation
{
    public sealed class Storyboard
    {
    }
}
