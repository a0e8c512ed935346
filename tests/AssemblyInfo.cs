using Xunit;

// The setup program keeps its state in statics and the registry, so its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
