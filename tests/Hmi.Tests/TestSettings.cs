// The network tests use fixed scan ports (UDP 62255/3333): run the test classes one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
