// ImplementorHelper registers the [Implementation] classes of this assembly (the barcode factory).
[assembly: DralaTix.ImplementationAssembly]
