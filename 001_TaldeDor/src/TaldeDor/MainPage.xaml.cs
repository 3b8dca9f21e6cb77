/*
 * Builds the page in code: a hidden Back button is stacked above a web view that opens the site's
 * mobile start page. After each navigation, the button is shown for documents, leaving-site or
 * contact pages, or any address off the site's domain, and hidden otherwise. Pressing it steps the
 * web view back one page.
 */
using System;
using Xamarin.Forms;
using System.ComponentModel;

namespace TaldeDor
{
    [DesignTimeVisible(false)]
    public class MainPage : ContentPage
    {
        public string _token { get; set; }
        public MainPage()
        {
            // Navigate sets Content, so the page stays empty unless it runs here.
            Navigate();
        }

        public void Navigate()
        {
            var btn = new Button
            {
                Text = "Back",
                BackgroundColor = Color.DodgerBlue,
                TextColor = Color.Yellow,
                IsVisible = false
            };

            WebView browser = new WebView
            {
                Source = "https://www.renvazo.com/mobile/default.aspx?appMode=mobile",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            browser.Navigated += (sender, e) =>
            {
                // The URL is lowercased so the substring checks ignore case; a link ending in
                // ".PDF" still shows the button.
                string url = e.Url.ToLower();
                if (url.Contains(".pdf") || url.Contains(".htm") || url.Contains("leavingsite.aspx") || url.Contains("contacts.aspx") || !url.Contains("renvazo.com"))
                    btn.IsVisible = true;
                else btn.IsVisible = false;
            };

            btn.Clicked += (sender, e) =>
            {
                browser.GoBack();
            };

            StackLayout webViewStack = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            webViewStack.Children.Add(btn);
            webViewStack.Children.Add(browser);

            Content = webViewStack;
        }
    }
}
