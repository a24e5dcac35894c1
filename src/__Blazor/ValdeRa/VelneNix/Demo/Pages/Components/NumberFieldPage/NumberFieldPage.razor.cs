/*
 * Builds SbNumberField<TNumber> components into a render tree through static helpers, one per
 * combination of field parameters, so that C# infers TNumber from the argument types instead of
 * needing it written out. Each helper opens the component at the caller's sequence number, adds
 * its parameters by name with the sequence numbers the caller supplies, and then closes it.
 * Because of this, every call leaves the builder's open and close calls balanced. No state is
 * shared between helpers; the only link is the RenderTreeBuilder passed in, and its current
 * position decides where the field lands.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using System;

#pragma warning disable 219, 612, 618
#nullable enable

namespace __Blazor.ValdeRa.VelneNix.Demo.Pages.Components.NumberFieldPage
{
    #line hidden
    /// <summary>
    /// None of these helpers keeps state or calls another; they differ only in which SbNumberField
    /// parameters they set.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Sets Placeholder, Value and ValueChanged. TNumber is inferred from __arg1 and __arg2
        /// together: an int Value with an EventCallback&lt;int&gt; makes TNumber int, and a
        /// mismatched pair such as int with EventCallback&lt;double&gt; does not compile. The where
        /// clause allows only comparable value types, so a Nullable&lt;T&gt; cannot be TNumber.
        /// </summary>
        public static void CreateSbNumberField_0<TNumber>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.String __arg0, int __seq1, TNumber __arg1, int __seq2, global::Microsoft.AspNetCore.Components.EventCallback<TNumber> __arg2)
            where TNumber : struct, global::System.IComparable<TNumber>
        {
            // Every parameter must be added after OpenComponent and before CloseComponent. The seq
            // values let the renderer match this frame with the same frame on the next render when
            // it diffs.
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbNumberField<TNumber>>(seq);
            __builder.AddComponentParameter(__seq0, "Placeholder", __arg0);
            __builder.AddComponentParameter(__seq1, "Value", __arg1);
            __builder.AddComponentParameter(__seq2, "ValueChanged", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Adds a Label ahead of the same three parameters that CreateSbNumberField_0 sets.
        /// </summary>
        public static void CreateSbNumberField_1<TNumber>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.String __arg0, int __seq1, global::System.String __arg1, int __seq2, TNumber __arg2, int __seq3, global::Microsoft.AspNetCore.Components.EventCallback<TNumber> __arg3)
            where TNumber : struct, global::System.IComparable<TNumber>
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbNumberField<TNumber>>(seq);
            // Each string name must match a parameter on SbNumberField; unless the component
            // captures unmatched values, an unknown name makes Blazor throw when it assigns
            // parameters.
            __builder.AddComponentParameter(__seq0, "Label", __arg0);
            __builder.AddComponentParameter(__seq1, "Placeholder", __arg1);
            __builder.AddComponentParameter(__seq2, "Value", __arg2);
            __builder.AddComponentParameter(__seq3, "ValueChanged", __arg3);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Min and Max are Nullable&lt;TNumber&gt;, so a bound can be left as null while Value
        /// stays a plain TNumber. For example, a Value of 3 as an int makes TNumber int, so Min and
        /// Max must be int? values such as 0 and 10, not doubles.
        /// </summary>
        public static void CreateSbNumberField_2<TNumber>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.String __arg0, int __seq1, global::System.Nullable<TNumber> __arg1, int __seq2, global::System.Nullable<TNumber> __arg2, int __seq3, global::System.String __arg3, int __seq4, TNumber __arg4, int __seq5, global::Microsoft.AspNetCore.Components.EventCallback<TNumber> __arg5)
            where TNumber : struct, global::System.IComparable<TNumber>
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbNumberField<TNumber>>(seq);
            __builder.AddComponentParameter(__seq0, "Label", __arg0);
            __builder.AddComponentParameter(__seq1, "Min", __arg1);
            __builder.AddComponentParameter(__seq2, "Max", __arg2);
            __builder.AddComponentParameter(__seq3, "HelperText", __arg3);
            __builder.AddComponentParameter(__seq4, "Value", __arg4);
            __builder.AddComponentParameter(__seq5, "ValueChanged", __arg5);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Step is also a Nullable&lt;TNumber&gt;, so it shares the number type of Value: a double
        /// Value of 0.5 needs a double? Step such as 0.1.
        /// </summary>
        public static void CreateSbNumberField_3<TNumber>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.String __arg0, int __seq1, global::System.Nullable<TNumber> __arg1, int __seq2, global::System.String __arg2, int __seq3, TNumber __arg3, int __seq4, global::Microsoft.AspNetCore.Components.EventCallback<TNumber> __arg4)
            where TNumber : struct, global::System.IComparable<TNumber>
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbNumberField<TNumber>>(seq);
            __builder.AddComponentParameter(__seq0, "Label", __arg0);
            __builder.AddComponentParameter(__seq1, "Step", __arg1);
            __builder.AddComponentParameter(__seq2, "Placeholder", __arg2);
            __builder.AddComponentParameter(__seq3, "Value", __arg3);
            __builder.AddComponentParameter(__seq4, "ValueChanged", __arg4);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Sets Value, Label and Disabled but no ValueChanged. TNumber is therefore inferred from
        /// __arg0 alone, and the field gets no callback through which to report edits.
        /// </summary>
        public static void CreateSbNumberField_4<TNumber>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TNumber __arg0, int __seq1, global::System.String __arg1, int __seq2, global::System.Boolean __arg2)
            where TNumber : struct, global::System.IComparable<TNumber>
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbNumberField<TNumber>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "Label", __arg1);
            __builder.AddComponentParameter(__seq2, "Disabled", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Sets the most parameters of any helper here. ShowSpinButtons is a plain bool, Min and
        /// Max are Nullable&lt;TNumber&gt;, and Value together with ValueChanged fix TNumber.
        /// </summary>
        public static void CreateSbNumberField_5<TNumber>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.String __arg0, int __seq1, global::System.Boolean __arg1, int __seq2, global::System.Nullable<TNumber> __arg2, int __seq3, global::System.Nullable<TNumber> __arg3, int __seq4, global::System.String __arg4, int __seq5, TNumber __arg5, int __seq6, global::Microsoft.AspNetCore.Components.EventCallback<TNumber> __arg6)
            where TNumber : struct, global::System.IComparable<TNumber>
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbNumberField<TNumber>>(seq);
            __builder.AddComponentParameter(__seq0, "Label", __arg0);
            __builder.AddComponentParameter(__seq1, "ShowSpinButtons", __arg1);
            __builder.AddComponentParameter(__seq2, "Min", __arg2);
            __builder.AddComponentParameter(__seq3, "Max", __arg3);
            __builder.AddComponentParameter(__seq4, "Placeholder", __arg4);
            __builder.AddComponentParameter(__seq5, "Value", __arg5);
            __builder.AddComponentParameter(__seq6, "ValueChanged", __arg6);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Passes ReadOnly together with a ValueChanged callback, unlike CreateSbNumberField_4,
        /// which passes Disabled without one.
        /// </summary>
        public static void CreateSbNumberField_6<TNumber>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.String __arg0, int __seq1, global::System.Boolean __arg1, int __seq2, TNumber __arg2, int __seq3, global::Microsoft.AspNetCore.Components.EventCallback<TNumber> __arg3)
            where TNumber : struct, global::System.IComparable<TNumber>
        {
            __builder.OpenComponent<global::ValdeRa.VelneNix.Components.Forms.SbNumberField<TNumber>>(seq);
            __builder.AddComponentParameter(__seq0, "Label", __arg0);
            __builder.AddComponentParameter(__seq1, "ReadOnly", __arg1);
            __builder.AddComponentParameter(__seq2, "Value", __arg2);
            __builder.AddComponentParameter(__seq3, "ValueChanged", __arg3);
            // Closes the frame opened above, so that after the helper returns the builder is back
            // at the nesting depth it had on entry.
            __builder.CloseComponent();
        }
    }
}
#pragma warning restore 1591
