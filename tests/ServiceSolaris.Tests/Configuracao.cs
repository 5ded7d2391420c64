using Xunit;

// O programa guarda seu estado em classes estáticas (Parametros, Fluxo, SistemaProjecao):
// os testes rodam um de cada vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
