<%@ Control Language="C#" AutoEventWireup="true" Inherits="Sysato.Modules.CopySafeWeb.View" %>
<img src="<%: ImagePlaceholder %>" data-url="<%: Url %>" data-module-url="<%: ModuleUrl %>" alt="" />
