/*
 * Shows a RecyclerView of agenda rows, where one row is highlighted as selected. AddAgenda fills
 * the list and ClearAgendas empties it. Every holder is kept and wired to OnScheduleSelected,
 * which raises AgendaSelected, stores the agenda and highlights only the tapped holder. Binding
 * restores each row's highlight from the stored agenda, or from position 0 when none is stored, so
 * recycled holders show the right state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters.ViewHolders;

namespace NorviMex.Droid.Adapters
{
  public class PillsScheduleAdapter : RecyclerView.Adapter
  {
    public event EventHandler<Agenda> AgendaSelected;

    private List<Agenda> agendas;
    private Context owner;
    private LayoutInflater layoutInflater;
    /// <summary>
    /// Keeps every holder ever created so selection can be cleared across all of them; it is never
    /// emptied.
    /// </summary>
    private List<PillsScheduleViewHolder> pillViewHolders;
    private Agenda selectedAgenda;

    public PillsScheduleAdapter(Context owner)
    {
      if (owner == null)
        throw new ArgumentNullException(nameof(owner));

      this.owner = owner;
      this.agendas = new List<Agenda>();
      this.layoutInflater = LayoutInflater.From(owner);
      this.pillViewHolders = new List<PillsScheduleViewHolder>();
    }

    public override int ItemCount
    {
      get
      {
        return agendas.Count;
      }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      var contentView = layoutInflater.Inflate(Resource.Layout.RowPillsSchedule, parent, false);
      var viewHolder = new PillsScheduleViewHolder(contentView);
      viewHolder.AgendaSelected += OnScheduleSelected;

      // The first holder created starts selected, which marks the first shown schedule as the
      // default.
      if (!pillViewHolders.Any())
      {
        viewHolder.SetSelected(true);
      }

      pillViewHolders.Add(viewHolder);

      return viewHolder;
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      var agenda = agendas[position];
      var agendaVH = holder as PillsScheduleViewHolder;
      agendaVH.BindToAgenda(agenda);
      // With no stored agenda, at start or after ClearAgendas, row 0 is shown selected; otherwise
      // rows are matched to the stored agenda with Equals.
      agendaVH.SetSelected(selectedAgenda != null ? Equals(agenda, selectedAgenda) : position == 0);
    }

    private void OnScheduleSelected(object sender, Agenda agenda)
    {
      // Listeners run before selectedAgenda is updated, so during the callback the field still
      // holds the previous choice.
      AgendaSelected?.Invoke(this, agenda);
      selectedAgenda = agenda;

      // Deselect all holders first so exactly one ends up selected.
      this.pillViewHolders.ForEach((vh) => {
        vh.SetSelected(false);
      });

      // If the sender is not a PillsScheduleViewHolder, every holder stays deselected.
      var viewHolder = sender as PillsScheduleViewHolder;
      if (viewHolder != null)
      {
        viewHolder.SetSelected(true);
      }
    }

    public void ClearAgendas()
    {
      this.agendas.Clear();
      this.selectedAgenda = null;
      this.NotifyDataSetChanged();
    }

    public void AddAgenda(Agenda newAgenda)
    {
      this.agendas.Add(newAgenda);
      // The new agenda is last, e.g. the third one added goes to position 2.
      this.NotifyItemInserted(agendas.Count - 1);
    }
  }
}
