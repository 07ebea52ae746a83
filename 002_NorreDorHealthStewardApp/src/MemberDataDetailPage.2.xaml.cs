/*
 * Builds phone-entry cells for a list and awaits message display. Each cell binds its name,
 * relationship and phone fields to the bound item and sends call taps to a handler on this page.
 */
using System;
using System.Threading.Tasks;
using FFImageLoading.Svg.Forms;
using NorreDor.HealthStewardApp.Control;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Maps;
using SkiaSharp;

namespace NorreDor.HealthStewardApp
{
    public partial class MemberDataDetailPage : StandardButtonPage
    {


        async Task dmx(string ByMessage)
        {

            await ShowMessage(ByMessage);

        }

        /// <summary>
        /// Every call creates a new view and subscribes the handler anew, so each cell resolves its
        /// bindings against its own item.
        /// </summary>
        object LoadPhoneDataTemplate()
        {
            var callPhoneView = new CallPhoneView();
            callPhoneView.CallClicked += CallPhoneView_CallClicked;
            // The paths are plain strings, so a renamed item property leaves the field unbound
            // without an exception.
            callPhoneView.SetBinding(CallPhoneView.MemberNameProperty, "MemberName");
            callPhoneView.SetBinding(CallPhoneView.RelationshipProperty, "Relationship");
            callPhoneView.SetBinding(CallPhoneView.TelPhoneProperty, "TelPhone");

            return new ViewCell { View = callPhoneView };
        }

    }
}
