using Xunit;

// WinForms under Mono is single-threaded: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
