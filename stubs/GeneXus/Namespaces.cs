// Stand-in for the GeneXus runtime: namespaces that the generated files import, of which they use nothing.
namespace GeneXus.Cryptography { class NamespaceMarker { } }
namespace GeneXus.Data.ADO { class NamespaceMarker { } }
namespace GeneXus.Data.NTier.ADO { class NamespaceMarker { } }
namespace GeneXus.Reorg { class NamespaceMarker { } }
namespace GeneXus.Resources { class NamespaceMarker { } }
namespace GeneXus.Search { class NamespaceMarker { } }
namespace GeneXus.Services { class NamespaceMarker { } }
