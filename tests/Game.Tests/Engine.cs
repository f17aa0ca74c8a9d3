using Xunit;

// The engine stand-in is static: the tests run one after another.
[CollectionDefinition("engine", DisableParallelization = true)]
public class EngineCollection { }
