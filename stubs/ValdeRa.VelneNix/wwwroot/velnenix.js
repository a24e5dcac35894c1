// Stand-in for the component library's script: the browser side of the rich text and markdown
// editors and of the data grid's CSV download, loaded as a module through JS interop.
export function richTextInit(element, html, dotnet) {
    element.innerHTML = html || "";
    element.addEventListener("input", () => dotnet.invokeMethodAsync("OnContentChanged", element.innerHTML));
}

export function richTextSetHtml(element, html) {
    if (element.innerHTML !== html) {
        element.innerHTML = html || "";
    }
}

export function richTextExec(element, command) {
    element.focus();
    if (command === "createLink") {
        const url = window.prompt("Link address", "https://");
        if (!url) {
            return element.innerHTML;
        }
        document.execCommand(command, false, url);
    } else {
        document.execCommand(command, false, null);
    }
    return element.innerHTML;
}

export function textSelection(element) {
    return [element.selectionStart, element.selectionEnd];
}

export function downloadFile(fileName, content, contentType) {
    const url = URL.createObjectURL(new Blob([content], { type: contentType }));
    const link = document.createElement("a");
    link.href = url;
    link.download = fileName;
    document.body.appendChild(link);
    link.click();
    link.remove();
    URL.revokeObjectURL(url);
}
