/*
 * Renders a schedule of TalkOverview items as a mix of date-header rows and talk cards. Items are
 * appended one at a time by AddATalk and removed together by ClearTalks. A talk whose Description
 * is exactly the marker "NorvimexHeaderLayout" becomes a header showing its Title. A talk with
 * details gets a white card, a coloured band taken from a repeating colour cycle, and a speaker
 * photo loaded through Picasso. Talks without details collapse onto a grey card. Taps on talk
 * cards are mapped back to the TalkOverview at that position and raised as TalkSelected.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using System;
using System.Collections.Generic;
using NorviMex.Common.DataModels;
using NorviMex.Droid.ViewModels;
using Android.Runtime;
using NorviMex.Droid.Utility;
using System.Linq;
using NorviMex.Common;

namespace NorviMex.Droid.Adapters
{
    public class ScheduleDetailAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// List order is display order, and header rows are ordinary entries in the same list.
        /// </summary>
        private List<TalkOverview> talks;
        private Context owner;
        private LayoutInflater layoutInflater;
        private Color[] barColors;
        /// <summary>
        /// Advances by one on each detailed bind rather than per position. The same talk can
        /// therefore get a different band colour after it scrolls out and is bound again.
        /// </summary>
        private int currentColorIndex;
        private Picasso picasso;
        public event EventHandler<TalkOverview> TalkSelected;

        public ScheduleDetailAdapter(Context owner, Picasso picasso)
        {
            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }
            if (picasso == null)
            {
                throw new ArgumentNullException(nameof(picasso));
            }

            this.owner = owner;
            this.picasso = picasso;
            talks = new List<TalkOverview>();
            layoutInflater = LayoutInflater.From(owner);

            // One bar colour is built from each entry in the schedule_colors resource, and the
            // band cycles through them in order.
            barColors = owner.Resources.GetIntArray(Resource.Array.schedule_colors)
                .Select(colorValue => new Color(colorValue))
                .ToArray();
        }

        public override int ItemCount
        {
            get { return talks.Count; }
        }

        /// <summary>
        /// The header test is an exact, case-sensitive string comparison against the talk's
        /// Description. Anything else in a non-empty list is a TalkRow.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (!talks.Any())
            {
                return (int)ViewTypes.NoTalksRow;
            }

            if (talks.ElementAt(position).Description == "NorvimexHeaderLayout")
            {
                return (int)ViewTypes.TalkDateHeaderRow;
            }

            return (int)ViewTypes.TalkRow;
        }

        /// <summary>
        /// The switch uses the type the holder was created for. A NoTalksRow holder matches no
        /// case, and nothing is bound to it.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case (int)ViewTypes.TalkDateHeaderRow:
                    var headerTalk = talks[position];
                    var dateHeaderViewHolder = (DateHeaderViewHolder)holder;
                    dateHeaderViewHolder.HeaderTitle.Text = headerTalk.Title;
                    // The colour is read as a string from the base3 resource and parsed.
                    // Color.ParseColor throws if that text is not a colour it recognises.
                    dateHeaderViewHolder.HeaderTitle.SetBackgroundColor(Color.ParseColor(owner.GetString(Resource.Color.base3)));
                    break;

                case (int)ViewTypes.TalkRow:
                    //item we are binding
                    var talkOverview = talks[position];

                    //view holder for binding
                    var talkViewHolder = (TalkRowViewHolder)holder;
                    talkViewHolder.TalkTitleText.Text = talkOverview.Title;
                    talkViewHolder.TalkLocationText.Text = talkOverview.Location;
                    // Start and end use the short-time pattern "t". For example, 9:00 to 10:30
                    // under an en-US culture gives "9:00 AM - 10:30 AM".
                    talkViewHolder.TalkDatesText.Text = string.Format("{0} - {1}", talkOverview.StartDate.ToString("t"), talkOverview.EndDate.ToString("t"));
                    talkViewHolder.TalkDescriptionText.Text = talkOverview.Description;
                    talkViewHolder.TalkSpeakerText.Text = talkOverview.SpeakerName;

                    // Holders are reused, so each branch sets the visibility of every part it
                    // touches. The else branch hides exactly what this branch shows.
                    if (talkOverview.HasDetails)
                    {
                        talkViewHolder.TalkSpeakerText.Visibility = ViewStates.Visible;
                        talkViewHolder.TalkDescriptionText.Visibility = ViewStates.Visible;
                        talkViewHolder.TalkContainer.SetCardBackgroundColor(ContextCompat.GetColor(owner, Android.Resource.Color.White));
                        talkViewHolder.ColorBandView.Visibility = ViewStates.Visible;
                        talkViewHolder.SpeakerPhotoView.Visibility = ViewStates.Visible;
                        // Each detailed bind consumes the next colour in the cycle.
                        talkViewHolder.ColorBandView.Background = new ColorDrawable(GetNextBarColor());

                        // A dimension resource converted to whole pixels. It is used only to
                        // resize photos loaded from a URL.
                        var photoSize = (int)owner.Resources.GetDimension(Resource.Dimension.speaker_avatar_size);
                        if (string.IsNullOrEmpty(talkOverview.SpeakerPictureUrl))
                        {
                            // With no picture URL, the generic profile drawable is loaded instead,
                            // tinted with medium_grey_90 and rounded to the avatar size.
                            var overlayColor = ContextCompat.GetColor(owner, Resource.Color.medium_grey_90);
                            picasso.Load(Resource.Drawable.profile_photo_generic_medium)
                            .LayerColor(overlayColor, true)
                            .RoundImage(Resource.Dimension.speaker_avatar_size, owner).Into(talkViewHolder.SpeakerPhotoView);
                        }
                        else
                        {
                            picasso.Load(talkOverview.SpeakerPictureUrl).
                                RoundImage(Resource.Dimension.speaker_avatar_size, owner)
                                .Resize(photoSize, photoSize)
                                .CenterCrop().Into(talkViewHolder.SpeakerPhotoView);
                        }

                    }
                    else
                    {
                        talkViewHolder.ColorBandView.Visibility = ViewStates.Gone;
                        talkViewHolder.SpeakerPhotoView.Visibility = ViewStates.Gone;
                        talkViewHolder.TalkSpeakerText.Visibility = ViewStates.Gone;
                        talkViewHolder.TalkDescriptionText.Visibility = ViewStates.Gone;
                        talkViewHolder.TalkContainer.SetCardBackgroundColor(ContextCompat.GetColor(owner, Resource.Color.light_grey));
                    }

                    // This runs after the HasDetails branch and overrides it. An empty description
                    // stays hidden even on a detailed talk, and a non-empty one is shown even on a
                    // collapsed grey card.
                    if (string.IsNullOrEmpty(talkOverview.Description))
                    {
                        talkViewHolder.TalkDescriptionText.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        talkViewHolder.TalkDescriptionText.Visibility = ViewStates.Visible;

                    }

                    break;
            }
        }

        /// <summary>
        /// Header and talk rows are inflated directly. The empty-schedule row takes the request
        /// object, and any other type id throws NotImplementedException.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewTypeId)
        {
            var viewHolderRequest = new ViewHolderCreationRequest(owner, layoutInflater, parent);

            switch ((ViewTypes)viewTypeId)
            {
                case ViewTypes.TalkDateHeaderRow:
                    return new DateHeaderViewHolder(layoutInflater.Inflate(Resource.Layout.norvimex_header_layout, parent, false));

                case ViewTypes.TalkRow:
                    var viewHolder = new TalkRowViewHolder(layoutInflater.Inflate(Resource.Layout.schedule_list_item, parent, false));
                    // Only talk rows get a click handler, so header taps never reach
                    // ItemViewClickedTalk.
                    viewHolder.ItemClicked += ItemViewClickedTalk;
                    return viewHolder;

                case ViewTypes.NoTalksRow:
                    return new NoTalksRowViewHolder(viewHolderRequest);
            }
            throw new NotImplementedException(string.Format("Creating a ViewHolder for view type {0} has not been implemented", viewTypeId));
        }

        public void ClearTalks()
        {
            talks.Clear();
            // currentColorIndex is not reset here, so after a clear the band colours carry on from
            // where the cycle stopped.
            NotifyDataSetChanged();
        }

        public void AddATalk(TalkOverview newTalk)
        {
            // Appends at the end, so the new item's index is always the previous Count.
            talks.Add(newTalk);
            // Signals the insert at index Count - 1, where the new item sits.
            NotifyItemInserted(talks.Count - 1);
        }

        /// <summary>
        /// Returns the colour at the current index and then advances, wrapping at the end. With
        /// three colours, successive calls give indices 0, 1, 2, 0, 1. An empty schedule_colors
        /// array makes the first call throw IndexOutOfRangeException.
        /// </summary>
        private Color GetNextBarColor()
        {
            Color nextColor = barColors[currentColorIndex];
            currentColorIndex++;
            if (currentColorIndex >= barColors.Length)
            {
                currentColorIndex = 0;
            }

            return nextColor;
        }
        /// <summary>
        /// adapterPosition can be NO_POSITION (-1) while layout is pending, and such taps are
        /// ignored.
        /// </summary>
        void ItemViewClickedTalk(object sender, int adapterPosition)
        {
            if (adapterPosition == RecyclerView.NoPosition)
            {
                return;
            }
            // The position is read at tap time, so it matches the row's current place in talks.
            var talk = talks[adapterPosition];
            TalkSelected?.Invoke(this, talk);
        }
        /// <summary>
        /// The numeric values are what GetItemViewType returns: NoTalksRow 0, TalkRow 1,
        /// TalkDateHeaderRow 2.
        /// </summary>
        private enum ViewTypes
        {
            NoTalksRow,
            TalkRow,
            TalkDateHeaderRow
        }
    }

    /// <summary>
    /// Looks up the card's child views once, when it is built. A tap raises ItemClicked with the
    /// AdapterPosition current at that moment, so the value stays correct after the holder is
    /// reused for another row.
    /// </summary>
    internal class TalkRowViewHolder : RecyclerView.ViewHolder
    {
        public event EventHandler<int> ItemClicked;

        public TalkRowViewHolder(View itemView)
            : base(itemView)
        {
            TalkContainer = itemView.FindViewById<Android.Support.V7.Widget.CardView>(Resource.Id.talkContainer);
            TalkTitleText = itemView.FindViewById<TextView>(Resource.Id.talkTitle);
            TalkLocationText = itemView.FindViewById<TextView>(Resource.Id.talkLocation);
            TalkDatesText = itemView.FindViewById<TextView>(Resource.Id.talkDates);
            TalkDescriptionText = itemView.FindViewById<TextView>(Resource.Id.talkDescription);
            TalkSpeakerText = itemView.FindViewById<TextView>(Resource.Id.speakerName);
            ColorBandView = itemView.FindViewById<View>(Resource.Id.colorBand);
            SpeakerPhotoView = itemView.FindViewById<ImageView>(Resource.Id.speakerPhoto);
            itemView.Click += (e, arg) =>
            {
                ItemClicked?.Invoke(this, AdapterPosition);
            };
        }

        public Android.Support.V7.Widget.CardView TalkContainer { get; private set; }
        public TextView TalkTitleText { get; private set; }
        public TextView TalkLocationText { get; private set; }
        public TextView TalkDatesText { get; private set; }
        public TextView TalkDescriptionText { get; private set; }
        public TextView TalkSpeakerText { get; private set; }
        public View ColorBandView { get; private set; }
        public ImageView SpeakerPhotoView { get; private set; }
    }

    /// <summary>
    /// Holds the single text view of a date-header row, which the adapter fills with the header
    /// talk's Title.
    /// </summary>
    class DateHeaderViewHolder : RecyclerView.ViewHolder
    {
        public DateHeaderViewHolder(View view)
            : base(view)
        {
            HeaderTitle = view.FindViewById<TextView>(Resource.Id.headerText);
        }
        public TextView HeaderTitle { get; private set; }
    }

    /// <summary>
    /// Bundles the context, inflater and parent a holder needs to inflate its view. All three are
    /// required to be non-null.
    /// </summary>
    class ViewHolderCreationRequest
    {
        public Context Owner { get; private set; }
        public LayoutInflater Inflater { get; private set; }
        public ViewGroup ParentView { get; private set; }

        public ViewHolderCreationRequest(Context owner, LayoutInflater inflater, ViewGroup parentView)
        {
            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }
            if (inflater == null)
            {
                throw new ArgumentNullException(nameof(inflater));
            }
            if (parentView == null)
            {
                throw new ArgumentNullException(nameof(parentView));
            }

            Owner = owner;
            Inflater = inflater;
            ParentView = parentView;
        }
    }
    /// <summary>
    /// Its view has to exist before the base constructor runs, so inflation happens in a static
    /// helper called from the constructor initializer.
    /// </summary>
    class NoTalksRowViewHolder : RecyclerView.ViewHolder, IViewHolder
    {
        /// <summary>
        /// Shared by every instance; each creation overwrites it with the newest inflated view.
        /// </summary>
        private static View lastInflatedView;

        public NoTalksRowViewHolder(ViewHolderCreationRequest request)
            : base(InflateView(request))
        {
        }

        /// <summary>
        /// Rejects a null request before anything is inflated. The view is inflated without
        /// attaching it to the parent, so RecyclerView can add it itself.
        /// </summary>
        private static View InflateView(ViewHolderCreationRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            lastInflatedView = request.Inflater
                .Inflate(Resource.Layout.empty_schedule_row, request.ParentView, false);

            return lastInflatedView;
        }

        /// <summary>
        /// The empty-schedule row is static layout, so binding sets nothing.
        /// </summary>
        public void Bind(EventWithTalks viewModel)
        {
            // Nothing to set
        }
    }
}
