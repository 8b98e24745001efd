using Xunit;

// The tests share one process with application domains of their own (the TimesheetModifier test
// creates and unloads one) and servers on this machine: under Mono they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
