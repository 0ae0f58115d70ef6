using Xunit;

// The tests share one static DBHelperOleDb.DBPath (and the program's static Global): run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
