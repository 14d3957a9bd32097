// Stand-in for swfobject.js, the script that slideshow.htm calls to embed the Flash movie. It
// holds just the three calls the page makes: new SWFObject(swf, id, width, height, version),
// addVariable(name, value) and write(elementId), which writes the movie's embed element, its size
// and its variables (as flashvars) into the element. Playing the movie needs the Flash Player.
function SWFObject(swf, id, width, height, version) {
  this.swf = swf;
  this.id = id;
  this.width = width;
  this.height = height;
  this.variables = [];
}

SWFObject.prototype.addVariable = function (name, value) {
  this.variables.push(encodeURIComponent(name) + '=' + encodeURIComponent(value));
};

SWFObject.prototype.write = function (elementId) {
  var embed = document.createElement('embed');
  embed.setAttribute('type', 'application/x-shockwave-flash');
  embed.setAttribute('src', this.swf);
  embed.setAttribute('id', this.id);
  embed.setAttribute('name', this.id);
  embed.setAttribute('width', this.width);
  embed.setAttribute('height', this.height);
  embed.setAttribute('flashvars', this.variables.join('&'));
  var element = document.getElementById(elementId);
  element.innerHTML = '';
  element.appendChild(embed);
};
