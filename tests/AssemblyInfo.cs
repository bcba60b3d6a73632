// The program and the stand-in keep static state (one application, one dispatcher): tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
