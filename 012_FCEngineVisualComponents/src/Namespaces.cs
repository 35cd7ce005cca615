// Namespaces that files of this library name in their using lines; their types all stand in
// FCEngine.VisualComponents.
namespace FCEngine.VisualComponents.Events
{
}

namespace FCEngine.VisualComponents.Helpers
{
}

namespace FCEngine.VisualComponents.Resources.Helpers
{
}

namespace FCEngine.VisualComponents.TextFieldVerification.Commands
{
}
