/*
 * Pairs a decimal value with the date of the event it belongs to.
 */
using System;

namespace Torrinix.AdminPortal.Models;

public class ControlParameter
{
    public DateTime EventDate { get; set; }
    public decimal Value { get; set; }
}
