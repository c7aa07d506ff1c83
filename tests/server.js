// Starts the site through ../serve.sh on a free loopback port, optionally as
// a copy of the site with one of this folder's pages added, and Chromium.
const { spawn } = require('node:child_process');
const { once } = require('node:events');
const fs = require('node:fs');
const net = require('node:net');
const os = require('node:os');
const path = require('node:path');
const { chromium } = require('playwright-core');

const repo = path.join(__dirname, '..');
const site = path.join(repo, 'src/MultiSelect_DropDown/MultiSelect_DropDownList');

async function freePort() {
    const server = net.createServer().listen(0, '127.0.0.1');
    await once(server, 'listening');
    const { port } = server.address();
    server.close();
    return port;
}

async function start(page) {
    let root = site;
    if (page) {
        root = fs.mkdtempSync(path.join(os.tmpdir(), 'multiselect-'));
        fs.cpSync(site, root, { recursive: true });
        fs.copyFileSync(path.join(__dirname, page), path.join(root, page));
    }
    const port = await freePort();
    const server = spawn(path.join(repo, 'serve.sh'), [root],
        { env: { ...process.env, PORT: port }, stdio: ['ignore', 'ignore', 'inherit'] });
    const url = `http://127.0.0.1:${port}/`;
    const answers = () => fetch(url + (page || '')).then(response => response.ok, () => false);
    for (let tries = 0; !(await answers()); tries++) {
        if (tries > 300 || server.exitCode !== null) throw new Error(`the site did not answer at ${url}`);
        await new Promise(resolve => setTimeout(resolve, 500));
    }
    const browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking',
            '--disable-component-update', '--disable-sync'],
    });
    return {
        url,
        browser,
        async stop() {
            await browser.close();
            server.kill();
            await once(server, 'exit');
            if (page) fs.rmSync(root, { recursive: true });
        },
    };
}

module.exports = { start };
