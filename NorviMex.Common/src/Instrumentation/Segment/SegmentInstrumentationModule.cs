using Ninject.Modules;

namespace NorviMex.Common.Instrumentation.Segment
{
    /// <summary>
    /// Sends the app's analytics to Segment.
    /// </summary>
    public class SegmentInstrumentationModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IInstrumentationSink>().To<SegmentInstrumentationSink>().InSingletonScope();
        }
    }
}
