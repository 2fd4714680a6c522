using Xunit;

// The engine stand-in, the singletons and SLua's delegates are process-wide, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
