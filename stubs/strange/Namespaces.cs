// Stand-in for StrangeIoC: namespaces the game's files name in a `using` but take nothing from.
// Each holds one empty marker so the namespace exists.

namespace strange.extensions.dispatcher.eventdispatcher.api { public interface IEventDispatcher { } }
namespace strange.extensions.dispatcher.eventdispatcher.impl { public class EventDispatcher : strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher { } }
namespace strange.extensions.implicitBind.api { public interface IImplicitBinder { } }
namespace strange.extensions.implicitBind.impl { public class ImplicitBinder : strange.extensions.implicitBind.api.IImplicitBinder { } }
namespace strange.extensions.implicitBind.taxonomy { public class ImplementedBy : System.Attribute { } }
namespace strange.extensions.sequencer.api { public interface ISequencer { } }
namespace strange.extensions.sequencer.impl { public class Sequencer : strange.extensions.sequencer.api.ISequencer { } }
