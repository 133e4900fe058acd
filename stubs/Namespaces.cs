// Empty stand-ins for namespaces that the game's files import and use nothing from; compiled
// with the game, since a namespace with no type is not seen from another assembly.
namespace SimpleJSON { }
namespace ObsaRix.AES { }
namespace Cyrivan { }
namespace Torrolia.Tool { }
namespace Pain { }
