/*
 * Builds SbRadioGroup<TValue> and SbRadio<TValue> components into a render tree through static
 * helpers that let C# infer TValue from the value arguments. Group helpers set Value, ValueChanged
 * and a ChildContent fragment, some adding Orientation or Label. Radio helpers set Value and
 * Label, some adding HelperText or Disabled. Each helper opens one component at the caller's
 * sequence number, adds parameters by name and closes it, so no call leaves a component open. No
 * state is shared between helpers, and TValue has no constraint, so any type can serve as the
 * option value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using System;

#pragma warning disable 219, 612, 618
#nullable enable

namespace __Blazor.ValdeRa.VelneNix.Demo.Pages.Components.RadioPage
{
    #line hidden
    /// <summary>
    /// Several SbRadio helpers below have identical bodies and differ only in their names. None of
    /// the helpers keeps state or calls another.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Value and ValueChanged together fix TValue: a string Value with an
        /// EventCallback&lt;string&gt; makes TValue string, and a mismatched pair does not compile.
        /// ChildContent is a RenderFragment delegate that this helper only passes along as a
        /// parameter and does not run.
        /// </summary>
        public static void CreateSbRadioGroup_0<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::Microsoft.AspNetCore.Components.EventCallback<TValue> __arg1, int __seq2, global::Microsoft.AspNetCore.Components.RenderFragment __arg2)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadioGroup<TValue>>(seq);
            // Parameter names are matched by string when parameters are assigned. Renaming a
            // parameter on SbRadioGroup without updating this string breaks rendering, not
            // compilation.
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "ValueChanged", __arg1);
            __builder.AddComponentParameter(__seq2, "ChildContent", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Sets only Value and Label, so TValue comes from __arg0 alone. Nothing here ties it to
        /// the enclosing group's TValue, so a radio whose value is an int still compiles beside a
        /// group whose value is a string.
        /// </summary>
        public static void CreateSbRadio_1<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Has the same body and parameter set as CreateSbRadio_1.
        /// </summary>
        public static void CreateSbRadio_2<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Also the same as CreateSbRadio_1; the caller's sequence numbers and arguments are the
        /// only differences.
        /// </summary>
        public static void CreateSbRadio_3<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Adds Orientation, an SbOrientation value set before Value. Orientation does not involve
        /// TValue, so inference still rests on __arg1 and __arg2.
        /// </summary>
        public static void CreateSbRadioGroup_4<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::ValdeRa.VelneNix.Components.SbOrientation __arg0, int __seq1, TValue __arg1, int __seq2, global::Microsoft.AspNetCore.Components.EventCallback<TValue> __arg2, int __seq3, global::Microsoft.AspNetCore.Components.RenderFragment __arg3)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadioGroup<TValue>>(seq);
            // Orientation gets its own sequence number, __seq0, so a change of orientation between
            // renders is diffed as a change to this one attribute.
            __builder.AddComponentParameter(__seq0, "Orientation", __arg0);
            __builder.AddComponentParameter(__seq1, "Value", __arg1);
            __builder.AddComponentParameter(__seq2, "ValueChanged", __arg2);
            __builder.AddComponentParameter(__seq3, "ChildContent", __arg3);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Sets Value and Label, the same as CreateSbRadio_1.
        /// </summary>
        public static void CreateSbRadio_5<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Has the same shape as CreateSbRadio_5.
        /// </summary>
        public static void CreateSbRadio_6<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Has the same shape as CreateSbRadio_5; each call adds exactly one radio.
        /// </summary>
        public static void CreateSbRadio_7<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Adds a group Label ahead of Value. It is a plain string, separate from the Label strings
        /// that each SbRadio receives.
        /// </summary>
        public static void CreateSbRadioGroup_8<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.String __arg0, int __seq1, TValue __arg1, int __seq2, global::Microsoft.AspNetCore.Components.EventCallback<TValue> __arg2, int __seq3, global::Microsoft.AspNetCore.Components.RenderFragment __arg3)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadioGroup<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Label", __arg0);
            __builder.AddComponentParameter(__seq1, "Value", __arg1);
            __builder.AddComponentParameter(__seq2, "ValueChanged", __arg2);
            __builder.AddComponentParameter(__seq3, "ChildContent", __arg3);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Adds HelperText after Label. Both are strings, so swapping __arg1 and __arg2 at a call
        /// site still compiles but shows each text in the other's place.
        /// </summary>
        public static void CreateSbRadio_9<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1, int __seq2, global::System.String __arg2)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.AddComponentParameter(__seq2, "HelperText", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Has the same body as CreateSbRadio_9, setting Value, Label and HelperText.
        /// </summary>
        public static void CreateSbRadio_10<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1, int __seq2, global::System.String __arg2)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.AddComponentParameter(__seq2, "HelperText", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Has the same body as CreateSbRadio_9.
        /// </summary>
        public static void CreateSbRadio_11<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1, int __seq2, global::System.String __arg2)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.AddComponentParameter(__seq2, "HelperText", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Sets the same three parameters as CreateSbRadioGroup_0: Value, ValueChanged and
        /// ChildContent.
        /// </summary>
        public static void CreateSbRadioGroup_12<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::Microsoft.AspNetCore.Components.EventCallback<TValue> __arg1, int __seq2, global::Microsoft.AspNetCore.Components.RenderFragment __arg2)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadioGroup<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "ValueChanged", __arg1);
            __builder.AddComponentParameter(__seq2, "ChildContent", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Sets Value and Label only, like CreateSbRadio_1.
        /// </summary>
        public static void CreateSbRadio_13<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Adds a Disabled flag to the Value and Label pair. Disabled is a plain bool and does not
        /// affect how TValue is inferred.
        /// </summary>
        public static void CreateSbRadio_14<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.String __arg1, int __seq2, global::System.Boolean __arg2)
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbRadio<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.AddComponentParameter(__seq2, "Disabled", __arg2);
            // Closing the component here keeps each helper self-contained: after it returns, the
            // builder is back at the depth it had on entry.
            __builder.CloseComponent();
        }
    }
}
#pragma warning restore 1591
