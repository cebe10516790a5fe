// Stand-in for third-party namespaces the game imports (Lean, WTooltip, YHSDK) and Spine's SkeletonGraphic; empty.
namespace Lean.Pool { internal class Placeholder { } }
namespace Lean.Touch { internal class Placeholder { } }
namespace WTooltip.WidgetTips { internal class Placeholder { } }
namespace YHSDK { internal class Placeholder { } }
namespace YHSDK4_7 { internal class Placeholder { } }
namespace Spine.Unity { public class SkeletonGraphic : UnityEngine.UI.MaskableGraphic { } }
