/*
 * Declares ITorrinixUserOrGroup, an empty interface extending ITorrinixPrincipal with nothing
 * added.
 */
namespace Torrinix.Principals;

public interface ITorrinixUserOrGroup : ITorrinixPrincipal;
