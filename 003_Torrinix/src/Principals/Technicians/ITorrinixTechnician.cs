/*
 * Declares ITorrinixTechnician, an empty interface extending ITorrinixPrincipal.
 */
namespace Torrinix.Principals.Technicians;

public interface ITorrinixTechnician : ITorrinixPrincipal;
