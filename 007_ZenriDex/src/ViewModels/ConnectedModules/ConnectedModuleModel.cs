/*
 * One entry of a connected module list section.
 */
namespace ZenriDex.ViewModels.ConnectedModules
{
    public class ConnectedModuleModel
    {
    }
}
