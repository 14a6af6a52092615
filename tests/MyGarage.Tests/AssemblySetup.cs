using Xunit;

// Windows Forms and the program's static settings are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
