using Xunit;

// The programs keep their devices and settings in singletons: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
