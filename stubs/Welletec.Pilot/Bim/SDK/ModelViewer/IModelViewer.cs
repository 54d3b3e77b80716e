// Stand-in for the BIM client's model viewer: the 3D view and model tree of one open model, which
// the client hands to plug-ins when the model is loaded.
using System;
using System.Collections.Generic;

namespace Welletec.Pilot.Bim.SDK.ModelViewer
{
    public interface IModelViewer
    {
        event EventHandler<ModelVersionEventArgs> ModelVersionAdded;
        event EventHandler<ModelVersionEventArgs> ModelVersionChanged;
        event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        event EventHandler<TreeNodeEventArgs> TreeNodeExpanded;
        event EventHandler<TreeNodeEventArgs> TreeNodeCollapsed;
        event EventHandler<ModelPartEventArgs> ModelPartLoadingRequested;
        event EventHandler<ModelPartEventArgs> ModelPartUnloadingRequested;

        /// <summary>The id of the model object (the coordination model) that the viewer shows.</summary>
        Guid ModelId { get; }

        DateTime ModelVersion { get; }

        bool IsModelPartLoaded(Guid modelPartId);

        IEnumerable<IModelElementId> GetSelection();
        void Select(IEnumerable<IModelElementId> ids);
        void IsolateSelection();
        void ClearSelection();

        IEnumerable<IModelElementId> GetVisibleElements();
        IEnumerable<IModelElementId> GetHiddenElements();
        bool IsVisible(IModelElementId id);
        void Show(IEnumerable<IModelElementId> ids);
        void Show(Guid modelPartId);
        void Hide(IEnumerable<IModelElementId> ids);
        void Hide(Guid modelPartId);

        void ExpandTreeNode(IModelElementId id, int levels);
        void CollapseTreeNode(IModelElementId id, int levels);

        void SetColor(IEnumerable<IModelElementId> ids, Color color);
        void SetColor(Guid modelPartId, Color color);
        void ClearColors(IEnumerable<IModelElementId> ids);
        void ClearColors(Guid modelPartId);

        void FitToView();
        void FitToView(IEnumerable<IModelElementId> ids);
        void FitToView(Guid modelPartId);

        CameraPosition GetCameraPosition2();
        void SetCameraPosition2(CameraPosition position);

        IEnumerable<IClipPlane> GetClipPlanes();
        uint AddClipPlane(ClipPlaneProperties properties);
        void InvertClipPlane(uint id);
        void RemoveClipPlane(uint id);

        /// <summary>The view as a PNG image of this size.</summary>
        byte[] MakeScreenshot(int width, int height);

        DisplaySettings GetDisplaySettings();
        void SetDisplaySettings(DisplaySettings settings);
    }
}
