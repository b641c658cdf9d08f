/*
 * Bare data holder with a string title and two integer ids; it has no logic.
 */
using System;
using NorviMex.Common.DataModels;

namespace NorviMex.Droid.Adapters
{
  public class AgendaFake
  {
    public String Title { get; set; }

    public int IdSchedule { get; set; }

    public int EventId { get; set; }

    public AgendaFake(){}
  }
}
