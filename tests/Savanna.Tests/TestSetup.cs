using Xunit;

// The program keeps its state in mainForm's static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
