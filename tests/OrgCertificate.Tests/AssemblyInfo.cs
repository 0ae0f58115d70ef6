using Xunit;

// The program keeps its session in statics (Global, DBHelperOleDb.DBPath): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
