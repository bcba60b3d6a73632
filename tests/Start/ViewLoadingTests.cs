using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using questnotesWebSite;
using questnotesWebSite.ServiceReference1;
using Xunit;

namespace QuestNotes.Tests.Start
{
    public class ViewLoadingTests
    {
        /// <summary>
        /// Every view of the program builds its tree from its embedded XAML (InitializeComponent and
        /// the XAML loader): element types, handlers wired to the code-behind, resources.
        /// </summary>
        [Fact]
        public void EveryViewBuildsFromItsXaml()
        {
            AppRunner.Start(("independent", "http://localhost:1/view-test.qns"));
            // The character selection window asks the service for the signed-in user's characters.
            AppRunner.Set("User", new User { Id = "tester", Favorite = new ObservableCollection<Favorite>() });
            var failures = new List<string>();
            try
            {
                var views = typeof(App).Assembly.GetTypes().Where(t => !t.IsAbstract && !t.ContainsGenericParameters && t != typeof(App)
                    && t.GetMethod("InitializeComponent") != null && t.GetConstructor(Type.EmptyTypes) != null).ToList();
                Assert.True(views.Count > 200);
                foreach (var view in views)
                {
                    try
                    {
                        Activator.CreateInstance(view);
                        System.Windows.PluginHost.RunUntilIdle();
                    }
                    catch (Exception e)
                    {
                        while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                        failures.Add(view.Name + ": " + e.Message);
                    }
                }
            }
            finally { AppRunner.Set("User", null); }
            Assert.Empty(failures);
        }
    }
}
