using Xunit;

// One test class at a time: the classes share the static connection, the windows and Mono's loader.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
