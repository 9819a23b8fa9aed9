using Xunit;

// The engine and the game's statics are one process-wide scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
