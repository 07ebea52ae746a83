// ImplementorHelper registers the [Implementation] classes of this assembly (the Android connector).
[assembly: DralaTix.ImplementationAssembly]
