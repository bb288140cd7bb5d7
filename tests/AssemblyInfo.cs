// The program under test runs on one host stand-in with process-wide state, so tests run one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]
