using Xunit;

// The program keeps its data in one folder beside the program; tests that save and load it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
