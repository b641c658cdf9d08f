/*
 * Shows an agenda as a tappable pill with its title and raises AgendaSelected with the bound
 * agenda; a tap before BindToAgenda throws InvalidOperationException. The pill's background
 * reflects selection only through SetSelected.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels;

namespace NorviMex.Droid.Adapters.ViewHolders
{
	public class PillsScheduleViewHolder : RecyclerView.ViewHolder
	{
		public event EventHandler<Agenda> AgendaSelected;

		[InjectView(Resource.Id.pill_text_view)]
		private TextView schedulePillTitle;

		private Agenda boundAgenda;

		public PillsScheduleViewHolder(View itemView) : base(itemView)
		{
			if (itemView == null)
			{
				throw new ArgumentNullException(nameof(itemView));
			}
			
			Cheeseknife.Inject(this, itemView);
		}

		public void BindToAgenda(Agenda agenda)
		{
			if(agenda == null)
			{
				throw new ArgumentNullException(nameof(agenda));
			}
			this.schedulePillTitle.Text = agenda.Title;

			this.boundAgenda = agenda;
		}

		[InjectOnClick(Resource.Id.container_view)]
		private void OnAgendaViewClicked(object source, EventArgs args)
		{
			if (this.boundAgenda == null)
			{
				throw new InvalidOperationException("No agenda was bound before the click, this is illegal");
			}
			this.AgendaSelected?.Invoke(this, this.boundAgenda);
		}

		/// <summary>
		/// The holder keeps no selection state, so the adapter must call this on each bind;
		/// otherwise a recycled pill keeps the red or white background of its earlier agenda.
		/// </summary>
		public void SetSelected(bool selected)
		{
			if(selected == true)
			{
				this.schedulePillTitle.SetBackgroundResource(Resource.Drawable.pill_horizontal_red_left);
			}
			else
			{
				this.schedulePillTitle.SetBackgroundResource(Resource.Drawable.pill_horizontal_white_left);
			}
		}
	}
}
