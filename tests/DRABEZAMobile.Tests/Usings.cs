using Xunit;

// The app keeps one service container and one main looper per process, as on a device.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
