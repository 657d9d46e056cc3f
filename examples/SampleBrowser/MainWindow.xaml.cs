using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Samples.Framework;

namespace SampleBrowser
{
    /// <summary>
    /// Lists the sample pages of the assemblies beside the program and shows the chosen one.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Creates the window; <paramref name="pageName"/>, when given, names the page to open
        /// (a class name, with or without its namespace).
        /// </summary>
        public MainWindow(string pageName)
        {
            InitializeComponent();
            List<Type> samples = FindSamples();
            this.samplesList.ItemsSource = samples;
            if (pageName != null)
                this.samplesList.SelectedItem = samples.FirstOrDefault(t => t.Name == pageName || t.FullName == pageName);
        }

        /// <summary>
        /// Every public subclass of SampleContainer with a parameterless constructor in the assemblies the
        /// build copied beside the program, that is, the sample parts it references.
        /// </summary>
        private static List<Type> FindSamples()
        {
            var samples = new List<Type>();
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(folder, "*.dll").Concat(new[] { Assembly.GetExecutingAssembly().Location }))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (Exception ex) when (ex is BadImageFormatException || ex is ReflectionTypeLoadException || ex is FileLoadException)
                {
                    continue;
                }
                samples.AddRange(types.Where(t => t.IsPublic && !t.IsAbstract && t.IsSubclassOf(typeof(SampleContainer)) && t.GetConstructor(Type.EmptyTypes) != null));
            }
            return samples.OrderBy(t => t.FullName).ToList();
        }

        private void OnSampleSelected(object sender, SelectionChangedEventArgs e)
        {
            var type = this.samplesList.SelectedItem as Type;
            this.sampleHost.Content = type == null ? null : Activator.CreateInstance(type);
        }
    }
}
